/*
 * Loads the full detail of one record, identified by a GUID key, through one stored procedure that
 * returns four result tables: a header row, then item rows, installment rows and note rows. The
 * header fills this object's own properties, including two addresses read by column prefix. Each
 * of the other tables becomes a list of small row classes. Carregar returns any failure as an
 * Exception instead of throwing it, and Carregado shows whether the last load finished.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Faturamento.Vale;

/// <summary>
/// Properties have private setters, so their values come only from Carregar and its helpers. The
/// connection (myConexao) comes from the base class.
/// </summary>
public class Vale_Detalhe: ClasseBaseConexao
{
	public string    Pkey                  { get; private set; } = string.Empty;
	public string    Codigo                { get; private set; } = string.Empty;
	public DateTime  Emissao               { get; private set; } = DateTime.MinValue;
	public string    Filial                { get; private set; } = string.Empty;
	public string    Quem_Retirou          { get; private set; } = string.Empty;
	public string    Observacoes           { get; private set; } = string.Empty;
	public string    Tipo_Movimento        { get; private set; } = string.Empty;
	public string    Vendedor              { get; private set; } = string.Empty;
	public string    Condicao_Pagamento    { get; private set; } = string.Empty;
	public string    Pedido_Venda          { get; private set; } = string.Empty;
	public string    Situacao              { get; private set; } = string.Empty;
	public decimal   Total                 { get; private set; }
	public decimal   Pendente              { get; private set; }
	public decimal   Faturado              { get; private set; }
	public decimal   Cancelado             { get; private set; }

	public string    Cliente_ID            { get; private set; } = string.Empty;
	public string    Cliente_Codigo        { get; private set; } = string.Empty;
	public string    Cliente_Fantasia      { get; private set; } = string.Empty;
	public string    Cliente_Razao_Social  { get; private set; } = string.Empty;
	public string    Cliente_Documento     { get; private set; } = string.Empty;
	public string    Cliente_IE            { get; private set; } = string.Empty;
	public string    Cliente_Telefone      { get; private set; } = string.Empty;

	public Vale_Detalhe_Endereco
	                 Cliente_Endereco      { get; private set; } = new();
	public Vale_Detalhe_Endereco
	                 Cobranca_Endereco     { get; private set; } = new();

	public List<Vale_Detalhe_Item>
	                 Itens                 { get; private set; } = new();
	public List<Vale_Detalhe_Parcela>
	                 Parcelas              { get; private set; } = new();
	public List<Vale_Detalhe_Nota>
	                 Notas                 { get; private set; } = new();

	/// <summary>
	/// Set to true only at the very end of a successful Carregar. Any early return or caught
	/// exception leaves it false.
	/// </summary>
	public bool      Carregado             { get; private set; }


	/// <summary>
	/// All three constructors only pass the session, and the connection string or connection if
	/// given, to the base class.
	/// </summary>
	public Vale_Detalhe( clsSessao objSessao ) : base( objSessao )
	{
	}

	public Vale_Detalhe( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao )
	{
	}

	public Vale_Detalhe( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao )
	{
	}


	/// <summary>
	/// The key must parse as a GUID. An empty first table yields a message exception instead of an
	/// error. Any other exception, such as a missing column or a DBNull in a converted field, is
	/// caught and returned.
	/// </summary>
	public System.Exception Carregar( string sPkey )
	{
		try
		{
			// The lists are replaced before validation, so a failed load never leaves the previous
			// record's rows behind. Header properties are not reset, though, and keep their
			// earlier values when the load returns early.
			Carregado  = false;

			Itens      = new List<Vale_Detalhe_Item>();
			Parcelas   = new List<Vale_Detalhe_Parcela>();
			Notas      = new List<Vale_Detalhe_Nota>();

			if( !Guid.TryParse( sPkey, out Guid gPkey ) )
				return new MensagemInformativa_Exception( "Vale não informado." );

			Stored_Procedure objSP = new( "sp_Negocios_Vale_Detalhe_Carregar" );
			objSP.Adicionar_Parametro( "@buac_pkey", SqlDbType.UniqueIdentifier, gPkey, false );
			myConexao.Carregar_Stored_Procedure( objSP );
			DataSet dsRetorno = objSP.Retorno_DataSet;

			// Only the header table is checked for rows. Items, installments and notes may be
			// empty, which gives empty lists.
			if( dsRetorno.Tables[ 0 ].Rows.Count == 0 )
				return new MensagemInformativa_Exception( "O vale não foi encontrado. Ele pode ter sido excluído depois que a lista foi atualizada." );

			Carregar_Cabecalho( dsRetorno.Tables[ 0 ].Rows[ 0 ] );

			// Table order is fixed: index 1 holds items, 2 holds installments and 3 holds notes.
			// If an exception occurs part way through, the lists keep the rows added up to that
			// point.
			foreach( DataRow row in dsRetorno.Tables[ 1 ].Rows )
			{
				Vale_Detalhe_Item item = new();

				item.GridCol_Pkey               = row[ "GridCol_Pkey" ].ToString();
				item.GridCol_Produto_Pkey       = row[ "GridCol_Produto_Pkey" ].ToString();
				item.GridCol_Sequencia          = Convert.ToInt32( row[ "GridCol_Sequencia" ] );
				item.GridCol_Situacao           = row[ "GridCol_Situacao" ].ToString();
				item.GridCol_Produto_Codigo     = row[ "GridCol_Produto_Codigo" ].ToString();
				item.GridCol_Produto            = row[ "GridCol_Produto" ].ToString();
				item.GridCol_Unidade            = row[ "GridCol_Unidade" ].ToString();
				item.GridCol_Almoxarifado       = row[ "GridCol_Almoxarifado" ].ToString();

				item.GridCol_Qtde               = Convert.ToDecimal( row[ "GridCol_Qtde" ] );
				item.GridCol_Qtde_Pendente      = Convert.ToDecimal( row[ "GridCol_Qtde_Pendente" ] );
				item.GridCol_Qtde_Faturada      = Convert.ToDecimal( row[ "GridCol_Qtde_Faturada" ] );
				item.GridCol_Qtde_Cancelada     = Convert.ToDecimal( row[ "GridCol_Qtde_Cancelada" ] );
				item.GridCol_Unitario           = Convert.ToDecimal( row[ "GridCol_Unitario" ] );
				item.GridCol_Total              = Convert.ToDecimal( row[ "GridCol_Total" ] );
				item.GridCol_Pendente           = Convert.ToDecimal( row[ "GridCol_Pendente" ] );
				item.GridCol_Faturado           = Convert.ToDecimal( row[ "GridCol_Faturado" ] );
				item.GridCol_Cancelado          = Convert.ToDecimal( row[ "GridCol_Cancelado" ] );

				Itens.Add( item );
			}

			foreach( DataRow row in dsRetorno.Tables[ 2 ].Rows )
			{
				Vale_Detalhe_Parcela parcela = new();

				parcela.GridCol_Sequencia       = Convert.ToInt32( row[ "GridCol_Sequencia" ] );
				parcela.GridCol_Dias            = Convert.ToInt32( row[ "GridCol_Dias" ] );
				parcela.GridCol_Percentual      = Convert.ToDecimal( row[ "GridCol_Percentual" ] );
				parcela.GridCol_Valor           = Convert.ToDecimal( row[ "GridCol_Valor" ] );

				Parcelas.Add( parcela );
			}

			foreach( DataRow row in dsRetorno.Tables[ 3 ].Rows )
			{
				Vale_Detalhe_Nota nota = new();

				nota.GridCol_Nota_ID            = Convert.ToInt32( row[ "GridCol_Nota_ID" ] );
				nota.GridCol_Nota               = row[ "GridCol_Nota" ].ToString();
				nota.GridCol_Serie              = row[ "GridCol_Serie" ].ToString();

				// Emission date is the only nullable date here. A DBNull leaves it null instead of
				// failing in Convert.ToDateTime.
				if( row[ "GridCol_Emissao" ] != DBNull.Value )
					nota.GridCol_Emissao        = Convert.ToDateTime( row[ "GridCol_Emissao" ] );

				nota.GridCol_Situacao           = row[ "GridCol_Situacao" ].ToString();

				// When the sequence is DBNull it stays at the default of 0.
				if( row[ "GridCol_Sequencia" ] != DBNull.Value )
					nota.GridCol_Sequencia      = Convert.ToInt32( row[ "GridCol_Sequencia" ] );

				nota.GridCol_Produto_Codigo     = row[ "GridCol_Produto_Codigo" ].ToString();
				nota.GridCol_Produto            = row[ "GridCol_Produto" ].ToString();
				nota.GridCol_Quantidade         = Convert.ToDecimal( row[ "GridCol_Quantidade" ] );

				Notas.Add( nota );
			}

			dsRetorno.Dispose();
			Carregado = true;

			return null;
		}
		catch( Exception ex )
		{
			return ex;
		}
	}


	/// <summary>
	/// String columns use ToString, which turns DBNull into an empty string. The date and decimal
	/// columns go through Convert and throw on DBNull, and Carregar returns that exception.
	/// </summary>
	private void Carregar_Cabecalho( DataRow row )
	{
		Pkey = row[ "Pkey" ].ToString();
		Codigo = row[ "Codigo" ].ToString();
		Emissao = Convert.ToDateTime( row[ "Emissao" ] );
		Filial = row[ "Filial" ].ToString();
		Quem_Retirou = row[ "Quem_Retirou" ].ToString();
		Observacoes = row[ "Observacoes" ].ToString();
		Tipo_Movimento = row[ "Tipo_Movimento" ].ToString();
		Vendedor = row[ "Vendedor" ].ToString();
		Condicao_Pagamento = row[ "Condicao_Pagamento" ].ToString();
		Pedido_Venda = row[ "Pedido_Venda" ].ToString();
		Situacao = row[ "Situacao" ].ToString();
		Total = Convert.ToDecimal( row[ "Total" ] );
		Pendente = Convert.ToDecimal( row[ "Pendente" ] );
		Faturado = Convert.ToDecimal( row[ "Faturado" ] );
		Cancelado = Convert.ToDecimal( row[ "Cancelado" ] );

		Cliente_ID = row[ "Cliente_ID" ].ToString();
		Cliente_Codigo = row[ "Cliente_Codigo" ].ToString();
		Cliente_Fantasia = row[ "Cliente_Fantasia" ].ToString();
		Cliente_Razao_Social = row[ "Cliente_Razao_Social" ].ToString();
		Cliente_Documento = row[ "Cliente_Documento" ].ToString();
		Cliente_IE = row[ "Cliente_IE" ].ToString();
		Cliente_Telefone = row[ "Cliente_Telefone" ].ToString();

		// The same helper reads both addresses. The "Cliente_" prefix reads columns such as
		// Cliente_Logradouro and Cliente_CEP, while "Cobranca_" reads the billing set.
		Cliente_Endereco = Carregar_Endereco( row, "Cliente_" );
		Cobranca_Endereco = Carregar_Endereco( row, "Cobranca_" );
	}


	/// <summary>
	/// Expects seven columns for each prefix. A missing column throws, and Carregar's catch returns
	/// that exception.
	/// </summary>
	private static Vale_Detalhe_Endereco Carregar_Endereco( DataRow row, string sPrefixo )
	{
		return new Vale_Detalhe_Endereco
		{
			Logradouro = row[ sPrefixo + "Logradouro" ].ToString(),
			Numero = row[ sPrefixo + "Numero" ].ToString(),
			Complemento = row[ sPrefixo + "Complemento" ].ToString(),
			Bairro = row[ sPrefixo + "Bairro" ].ToString(),
			Cidade = row[ sPrefixo + "Cidade" ].ToString(),
			UF = row[ sPrefixo + "UF" ].ToString(),
			CEP = row[ sPrefixo + "CEP" ].ToString()
		};
	}
}


/// <summary>
/// Every field defaults to an empty string, so an address that has not been loaded reads as blank
/// rather than null.
/// </summary>
public class Vale_Detalhe_Endereco
{
	public string Logradouro  { get; set; } = string.Empty;
	public string Numero      { get; set; } = string.Empty;
	public string Complemento { get; set; } = string.Empty;
	public string Bairro      { get; set; } = string.Empty;
	public string Cidade      { get; set; } = string.Empty;
	public string UF          { get; set; } = string.Empty;
	public string CEP         { get; set; } = string.Empty;
}


/// <summary>
/// Item row with column names matching the procedure's output. Quantity fields and amount fields
/// are kept apart, each split into pending, invoiced and cancelled.
/// </summary>
public class Vale_Detalhe_Item
{
	public string  GridCol_Pkey              { get; set; } = string.Empty;
	public string  GridCol_Produto_Pkey      { get; set; } = string.Empty;
	public int     GridCol_Sequencia         { get; set; }
	public string  GridCol_Situacao          { get; set; } = string.Empty;
	public string  GridCol_Produto_Codigo    { get; set; } = string.Empty;
	public string  GridCol_Produto           { get; set; } = string.Empty;
	public string  GridCol_Unidade           { get; set; } = string.Empty;
	public string  GridCol_Almoxarifado      { get; set; } = string.Empty;
	public decimal GridCol_Qtde              { get; set; }
	public decimal GridCol_Qtde_Pendente     { get; set; }
	public decimal GridCol_Qtde_Faturada     { get; set; }
	public decimal GridCol_Qtde_Cancelada    { get; set; }
	public decimal GridCol_Unitario          { get; set; }
	public decimal GridCol_Total             { get; set; }
	public decimal GridCol_Pendente          { get; set; }
	public decimal GridCol_Faturado          { get; set; }
	public decimal GridCol_Cancelado         { get; set; }
}


/// <summary>
/// Installment row holding its sequence, day offset, percentage and value, all required to be
/// non-null by Carregar.
/// </summary>
public class Vale_Detalhe_Parcela
{
	public int     GridCol_Sequencia      { get; set; }
	public int     GridCol_Dias           { get; set; }
	public decimal GridCol_Percentual     { get; set; }
	public decimal GridCol_Valor          { get; set; }
}


/// <summary>
/// Note row linking an issued document to a product line. Sequence is 0 and emission date is null
/// when the source columns are DBNull.
/// </summary>
public class Vale_Detalhe_Nota
{
	public int       GridCol_Nota_ID          { get; set; }
	public string    GridCol_Nota             { get; set; } = string.Empty;
	public string    GridCol_Serie            { get; set; } = string.Empty;
	public DateTime? GridCol_Emissao          { get; set; }
	public string    GridCol_Situacao         { get; set; } = string.Empty;
	public int       GridCol_Sequencia        { get; set; }
	public string    GridCol_Produto_Codigo   { get; set; } = string.Empty;
	public string    GridCol_Produto          { get; set; } = string.Empty;
	public decimal   GridCol_Quantidade       { get; set; }
}
