/*
 * Maps one row of the RQD table to an object and back, using stored procedures for load, save,
 * delete and two close-out actions, and a direct query to pick the next document number. Each
 * related record is held as a private key field plus a cached object; the property getter loads
 * that object on first access and the setter keeps key and cache in step. Carregar runs the load
 * procedure and hands its DataSet to _Carregar_Campos, which fills the fields and reloads the
 * close-out record from the second result table. Salvar chooses between insert and update by
 * whether ID is blank, and Baixar_* load the record first when it has not been loaded yet.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using EVRANO;
using CALTARIX.Std.Extensions;


namespace BriveVan.Objetos
{
    public class clsRegistro_Qualidade : ClasseBase
    {
	    /// <summary>
	    /// Primary key as GUID text; a blank value makes Salvar insert instead of update, and
	    /// Carregar, Excluir and the Baixar methods parse it with Guid.Parse, so any non-blank
	    /// value must be a valid GUID.
	    /// </summary>
	    public string ID {get; set;} = string.Empty;
	    
	    /// <summary>
	    /// Sent as-is in both insert and update; it starts at DateTime.MinValue, so callers set it
	    /// before saving.
	    /// </summary>
	    public DateTime Emissao {get; set;} = DateTime.MinValue;
	    /// <summary>
	    /// Read-only key view; it changes only through the Almoxarifado_Origem setter or through
	    /// _Carregar_Campos writing the backing field.
	    /// </summary>
	    public string Almoxarifado_Origem_ID {get => myRrqd_origem_almx_fkey;}
	    private string myRrqd_origem_almx_fkey = string.Empty;
	    private clsAlmoxarifado myAlmoxarifado_Origem = null;
	    /// <summary>
	    /// Lazy getter, repeated for every related entity below: it loads only when nothing is
	    /// cached and the key is non-blank, so a blank key returns null without touching the
	    /// database, and after one load the cached object is returned even if the key field is
	    /// later overwritten directly.
	    /// </summary>
	    public clsAlmoxarifado Almoxarifado_Origem
	    {
		    get
		    {
			    if ( myAlmoxarifado_Origem == null && !String.IsNullOrWhiteSpace( myRrqd_origem_almx_fkey ) )
			    {
				    // When the shared connection is already open the related object reuses it and
				    // it is left open for the caller.
				    if ( myConexao.Estado_Conexao == ConnectionState.Open )
				    {
					    myAlmoxarifado_Origem = new clsAlmoxarifado( mySessao, myConexao );
					    myAlmoxarifado_Origem.Pkey = myRrqd_origem_almx_fkey;
					    myAlmoxarifado_Origem.Carregar();
				    }
				    else
				    {
					    // Otherwise the related object gets its own connection from the connection
					    // string, and the Fechar call after loading closes that separate
					    // connection.
					    myAlmoxarifado_Origem = new clsAlmoxarifado( mySessao, myConexao.String_Conexao );
					    myAlmoxarifado_Origem.Pkey = myRrqd_origem_almx_fkey;
					    myAlmoxarifado_Origem.Carregar();
					    myAlmoxarifado_Origem.Conexao.Fechar();
				    }
			    }
			    return myAlmoxarifado_Origem;
		    }
		    // Assigning an object copies its Pkey into the key field; assigning null clears the
		    // key to empty, so setting null and then writing the key field is how _Carregar_Campos
		    // resets the cache without losing the key.
		    set
		    {
			    myAlmoxarifado_Origem = value;
			    if ( value != null )
				    myRrqd_origem_almx_fkey = myAlmoxarifado_Origem.Pkey;
			    else myRrqd_origem_almx_fkey = string.Empty;
		    }
	    }
	    public string Numero {get; set;} = string.Empty;
	    /// <summary>
	    /// Unlike Almoxarifado_Origem, this and most other relations load by ID instead of Pkey.
	    /// </summary>
	    public string Emitente_ID {get => myRrqd_abertura_empl_fkey;}
	    private string myRrqd_abertura_empl_fkey = string.Empty;
	    private clsFuncionario myEmitente = null;
	    public clsFuncionario Emitente
	    {
		    get
		    {
			    if ( myEmitente == null && !String.IsNullOrWhiteSpace( myRrqd_abertura_empl_fkey ) )
			    {
				    if ( myConexao.Estado_Conexao == ConnectionState.Open )
				    {
					    myEmitente = new clsFuncionario( mySessao, myConexao );
					    myEmitente.ID = myRrqd_abertura_empl_fkey;
					    myEmitente.Carregar();
				    }
				    else
				    {
					    myEmitente = new clsFuncionario( mySessao, myConexao.String_Conexao );
					    myEmitente.ID = myRrqd_abertura_empl_fkey;
					    myEmitente.Carregar();
					    myEmitente.Conexao.Fechar();
				    }
			    }
			    return myEmitente;
		    }
		    set
		    {
			    myEmitente = value;
			    if ( value != null )
				    myRrqd_abertura_empl_fkey = myEmitente.ID;
			    else myRrqd_abertura_empl_fkey = string.Empty;
		    }
	    }
	    public string Transportadora_ID {get => myRrqd_carr_fkey;}
	    private string myRrqd_carr_fkey = string.Empty;
	    private clsTransportadora myTransportadora = null;
	    /// <summary>
	    /// Salvar tests this property against null, which can trigger a database load here just to
	    /// decide whether to send the key.
	    /// </summary>
	    public clsTransportadora Transportadora
	    {
		    get
		    {
			    if ( myTransportadora == null && !String.IsNullOrWhiteSpace( myRrqd_carr_fkey ) )
			    {
				    if ( myConexao.Estado_Conexao == ConnectionState.Open )
				    {
					    myTransportadora = new clsTransportadora( mySessao, myConexao );
					    myTransportadora.ID = myRrqd_carr_fkey;
					    myTransportadora.Carregar();
				    }
				    else
				    {
					    myTransportadora = new clsTransportadora( mySessao, myConexao.String_Conexao );
					    myTransportadora.ID = myRrqd_carr_fkey;
					    myTransportadora.Carregar();
					    myTransportadora.Conexao.Fechar();
				    }
			    }
			    return myTransportadora;
		    }
		    set
		    {
			    myTransportadora = value;
			    if ( value != null )
				    myRrqd_carr_fkey = myTransportadora.ID;
			    else myRrqd_carr_fkey = string.Empty;
		    }
	    }
	    public string Produto_ID {get => myRrqd_prod_fkey;}
	    private string myRrqd_prod_fkey = string.Empty;
	    private clsProduto myProduto = null;
	    public clsProduto Produto
	    {
		    get
		    {
			    if ( myProduto == null && !String.IsNullOrWhiteSpace( myRrqd_prod_fkey ) )
			    {
				    if ( myConexao.Estado_Conexao == ConnectionState.Open )
				    {
					    myProduto = new clsProduto( mySessao, myConexao );
					    myProduto.ID = myRrqd_prod_fkey;
					    myProduto.Carregar();
				    }
				    else
				    {
					    myProduto = new clsProduto( mySessao, myConexao.String_Conexao );
					    myProduto.ID = myRrqd_prod_fkey;
					    myProduto.Carregar();
					    myProduto.Conexao.Fechar();
				    }
			    }
			    return myProduto;
		    }
		    set
		    {
			    myProduto = value;
			    if ( value != null )
				    myRrqd_prod_fkey = myProduto.ID;
			    else myRrqd_prod_fkey = string.Empty;
		    }
	    }
	    /// <summary>
	    /// Starts at Double.MinValue and is sent unchanged by the insert branch of Salvar, so
	    /// callers set it before an insert.
	    /// </summary>
	    public double Quantidade {get; set;} = Double.MinValue;
	    public string Descricao_Problema {get; set;} = string.Empty;
	    public string Nao_Conformidade_ID {get => myRrqd_ncon_fkey;}
	    private string myRrqd_ncon_fkey = string.Empty;
	    private clsNao_Conformidade myNao_Conformidade = null;
	    public clsNao_Conformidade Nao_Conformidade
	    {
		    get
		    {
			    if ( myNao_Conformidade == null && !String.IsNullOrWhiteSpace( myRrqd_ncon_fkey ) )
			    {
				    if ( myConexao.Estado_Conexao == ConnectionState.Open )
				    {
					    myNao_Conformidade = new clsNao_Conformidade( mySessao, myConexao );
					    myNao_Conformidade.ID = myRrqd_ncon_fkey;
					    myNao_Conformidade.Carregar();
				    }
				    else
				    {
					    myNao_Conformidade = new clsNao_Conformidade( mySessao, myConexao.String_Conexao );
					    myNao_Conformidade.ID = myRrqd_ncon_fkey;
					    myNao_Conformidade.Carregar();
					    myNao_Conformidade.Conexao.Fechar();
				    }
			    }
			    return myNao_Conformidade;
		    }
		    set
		    {
			    myNao_Conformidade = value;
			    if ( value != null )
				    myRrqd_ncon_fkey = myNao_Conformidade.ID;
			    else myRrqd_ncon_fkey = string.Empty;
		    }
	    }
	    public int Causas_Defeito_ID {get => myrrqd_cadef_id;}
	    /// <summary>
	    /// Int32.MinValue is the "no value" sentinel for this integer key; the getter, the setter
	    /// and _Carregar_Campos all use it in place of null.
	    /// </summary>
	    private int myrrqd_cadef_id = Int32.MinValue;
	    private clsCausas_Defeito myCausas_Defeito = null;
	    public clsCausas_Defeito Causas_Defeito
	    {
		    get
		    {
			    if ( myCausas_Defeito == null && !( myrrqd_cadef_id == Int32.MinValue ) )
			    {
				    if ( myConexao.Estado_Conexao == ConnectionState.Open )
				    {
					    myCausas_Defeito = new clsCausas_Defeito( mySessao, myConexao );
					    // The related class takes a string ID, so the integer key is converted
					    // back to text before loading.
					    myCausas_Defeito.ID = myrrqd_cadef_id.ToString();
					    myCausas_Defeito.Carregar();
				    }
				    else
				    {
					    myCausas_Defeito = new clsCausas_Defeito( mySessao, myConexao.String_Conexao );
					    myCausas_Defeito.ID = myrrqd_cadef_id.ToString();
					    myCausas_Defeito.Carregar();
					    myCausas_Defeito.Conexao.Fechar();
				    }
			    }
			    return myCausas_Defeito;
		    }
		    set
		    {
			    myCausas_Defeito = value;
			    // The related object's string ID is converted to the integer key with the library
			    // extension.
			    if ( value != null )
				    myrrqd_cadef_id = myCausas_Defeito.ID.CALTARIX_ToInt32( 0, "" );
			    else myrrqd_cadef_id = Int32.MinValue;
		    }
	    }
	    /// <summary>
	    /// Kept as a string although Salvar sends it with SqlDbType.Int.
	    /// </summary>
	    public string Area_Fabril_ID {get => myRrqd_arfab_id;}
	    private string myRrqd_arfab_id = string.Empty;
	    private clsAreas_Fabris myArea_Fabril = null;
	    public clsAreas_Fabris Area_Fabril
	    {
		    get
		    {
			    if ( myArea_Fabril == null && !String.IsNullOrWhiteSpace( myRrqd_arfab_id ) )
			    {
				    if ( myConexao.Estado_Conexao == ConnectionState.Open )
				    {
					    myArea_Fabril = new clsAreas_Fabris( mySessao, myConexao );
					    myArea_Fabril.ID = myRrqd_arfab_id;
					    myArea_Fabril.Carregar();
				    }
				    else
				    {
					    myArea_Fabril = new clsAreas_Fabris( mySessao, myConexao.String_Conexao );
					    myArea_Fabril.ID = myRrqd_arfab_id;
					    myArea_Fabril.Carregar();
					    myArea_Fabril.Conexao.Fechar();
				    }
			    }
			    return myArea_Fabril;
		    }
		    set
		    {
			    myArea_Fabril = value;
			    if ( value != null )
				    myRrqd_arfab_id = myArea_Fabril.ID;
			    else myRrqd_arfab_id = string.Empty;
		    }
	    }
	    /// <summary>
	    /// Integer key with the same Int32.MinValue sentinel; this is the first origin checked by
	    /// the insert branch of Salvar.
	    /// </summary>
	    public int Origem_Pedido_Venda_Item_ID {get => myRrqd_origem_seli_id;}
	    private int myRrqd_origem_seli_id = Int32.MinValue;
	    private clsPedido_Venda_Item myPedido_Venda_Item = null;
	    public clsPedido_Venda_Item Origem_Pedido_Venda_Item
	    {
		    get
		    {
			    if ( myPedido_Venda_Item == null && !( myRrqd_origem_seli_id == Int32.MinValue ) )
			    {
				    if ( myConexao.Estado_Conexao == ConnectionState.Open )
				    {
					    myPedido_Venda_Item = new clsPedido_Venda_Item( mySessao, myConexao );
					    myPedido_Venda_Item.ID = myRrqd_origem_seli_id;
					    myPedido_Venda_Item.Carregar();
				    }
				    else
				    {
					    myPedido_Venda_Item = new clsPedido_Venda_Item( mySessao, myConexao.String_Conexao );
					    myPedido_Venda_Item.ID = myRrqd_origem_seli_id;
					    myPedido_Venda_Item.Carregar();
					    myPedido_Venda_Item.Conexao.Fechar();
				    }
			    }
			    return myPedido_Venda_Item;
		    }
		    set
		    {
			    myPedido_Venda_Item = value;
			    if ( value != null )
				    myRrqd_origem_seli_id = myPedido_Venda_Item.ID;
			    else myRrqd_origem_seli_id = Int32.MinValue;
		    }
	    }
	    /// <summary>
	    /// Second origin in the insert precedence; used only when no sales-order item key is set.
	    /// </summary>
	    public int Origem_Ordem_Producao_ID {get => myRrqd_origem_pror_id;}
	    private int myRrqd_origem_pror_id = Int32.MinValue;
	    private clsOrdem_Producao myOrigem_Ordem_Producao = null;
	    public clsOrdem_Producao Origem_Ordem_Producao
	    {
		    get
		    {
			    if ( myOrigem_Ordem_Producao == null && !( myRrqd_origem_pror_id == Int32.MinValue ) )
			    {
				    if ( myConexao.Estado_Conexao == ConnectionState.Open )
				    {
					    myOrigem_Ordem_Producao = new clsOrdem_Producao( mySessao, myConexao );
					    myOrigem_Ordem_Producao.ID = myRrqd_origem_pror_id;
					    myOrigem_Ordem_Producao.Carregar();
				    }
				    else
				    {
					    myOrigem_Ordem_Producao = new clsOrdem_Producao( mySessao, myConexao.String_Conexao );
					    myOrigem_Ordem_Producao.ID = myRrqd_origem_pror_id;
					    myOrigem_Ordem_Producao.Carregar();
					    myOrigem_Ordem_Producao.Conexao.Fechar();
				    }
			    }
			    return myOrigem_Ordem_Producao;
		    }
		    set
		    {
			    myOrigem_Ordem_Producao = value;
			    if ( value != null )
				    myRrqd_origem_pror_id = myOrigem_Ordem_Producao.ID;
			    else myRrqd_origem_pror_id = Int32.MinValue;
		    }
	    }
	    /// <summary>
	    /// Third origin in the insert precedence; a string key, sent as Char.
	    /// </summary>
	    public string Origem_Nota_Fiscal_Terceiros_Item_ID {get => myRrqd_origem_fiit_fkey;}
	    private string myRrqd_origem_fiit_fkey = string.Empty;
	    private clsNota_Fiscal_Terceiros_Item myOrigem_Nota_Fiscal_Terceiros_Item = null;
	    public clsNota_Fiscal_Terceiros_Item Origem_Nota_Fiscal_Terceiros_Item
	    {
		    get
		    {
			    if ( myOrigem_Nota_Fiscal_Terceiros_Item == null && !String.IsNullOrWhiteSpace( myRrqd_origem_fiit_fkey ) )
			    {
				    if ( myConexao.Estado_Conexao == ConnectionState.Open )
				    {
					    myOrigem_Nota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item( mySessao, myConexao );
					    myOrigem_Nota_Fiscal_Terceiros_Item.Pkey = myRrqd_origem_fiit_fkey;
					    myOrigem_Nota_Fiscal_Terceiros_Item.Carregar();
				    }
				    else
				    {
					    myOrigem_Nota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item( mySessao, myConexao.String_Conexao );
					    myOrigem_Nota_Fiscal_Terceiros_Item.Pkey = myRrqd_origem_fiit_fkey;
					    myOrigem_Nota_Fiscal_Terceiros_Item.Carregar();
					    myOrigem_Nota_Fiscal_Terceiros_Item.Conexao.Fechar();
				    }
			    }
			    return myOrigem_Nota_Fiscal_Terceiros_Item;
		    }
		    set
		    {
			    myOrigem_Nota_Fiscal_Terceiros_Item = value;
			    if ( value != null )
				    myRrqd_origem_fiit_fkey = myOrigem_Nota_Fiscal_Terceiros_Item.Pkey;
			    else myRrqd_origem_fiit_fkey = string.Empty;
		    }
	    }
	    public string Lote_Numero {get; set;} = string.Empty;
	    /// <summary>
	    /// Fourth and last origin in the insert precedence; Salvar parses it with Guid.Parse, so it
	    /// must hold GUID text.
	    /// </summary>
	    public string Origem_Ordem_Producao_Programacao_ID {get => myRrqd_origem_prom_fkey;}
	    private string myRrqd_origem_prom_fkey = string.Empty;
	    private clsOrdem_Producao_Programacao myOrigem_Ordem_Producao_Programacao = null;
	    public clsOrdem_Producao_Programacao Origem_Ordem_Producao_Programacao
	    {
		    get
		    {
			    if ( myOrigem_Ordem_Producao_Programacao == null && !String.IsNullOrWhiteSpace( myRrqd_origem_prom_fkey ) )
			    {
				    if ( myConexao.Estado_Conexao == ConnectionState.Open )
				    {
					    myOrigem_Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao( mySessao, myConexao );
					    myOrigem_Ordem_Producao_Programacao.Pkey = myRrqd_origem_prom_fkey;
					    myOrigem_Ordem_Producao_Programacao.Carregar();
				    }
				    else
				    {
					    myOrigem_Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao( mySessao, myConexao.String_Conexao );
					    myOrigem_Ordem_Producao_Programacao.Pkey = myRrqd_origem_prom_fkey;
					    myOrigem_Ordem_Producao_Programacao.Carregar();
					    myOrigem_Ordem_Producao_Programacao.Conexao.Fechar();
				    }
			    }
			    return myOrigem_Ordem_Producao_Programacao;
		    }
		    set
		    {
			    myOrigem_Ordem_Producao_Programacao = value;
			    if ( value != null )
				    myRrqd_origem_prom_fkey = myOrigem_Ordem_Producao_Programacao.Pkey;
			    else myRrqd_origem_prom_fkey = string.Empty;
		    }
	    }
	    /// <summary>
	    /// Sent on both insert and update; the Baixar methods do not read it.
	    /// </summary>
	    public bool Requer_Prorrogacao {get; set;} = false;
	    /// <summary>
	    /// Filled only by _Carregar_Campos; the insert branch of Salvar always sends false for this
	    /// column, and a true value blocks both Baixar methods.
	    /// </summary>
	    public bool Registro_Ocorrencia {get; set;} = false;
	    /// <summary>
	    /// Set only by _Carregar_Campos from the second result table; a non-null value means the
	    /// record is already closed and makes both Baixar methods throw.
	    /// </summary>
	    public clsRegistro_Qualidade_Baixa Registro_Baixa {get; private set;} = null;
	    public double Peso_Liquido {get; set;} = 0;
	    public string Transporte_Especie {get; set;} = string.Empty;
	    /// <summary>
	    /// Four constructors forward to the base class: no session, session only, session with a
	    /// connection string, or session with an existing connection.
	    /// </summary>
	    public clsRegistro_Qualidade () : base(( clsSessao )null) {}
	    
	    public clsRegistro_Qualidade ( clsSessao objSessao ) : base(objSessao) {}
	    
	    public clsRegistro_Qualidade ( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao ) {}
	    
	    public clsRegistro_Qualidade ( clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) {}
	    
	    /// <summary>
	    /// Salva os atributos da classe na base de dados. Insere quando
	    /// a chave (ID, PKey) estiver nulo ou vazio, atualiza caso contrario.
	    /// </summary>
	    public void Salvar ()
	    {
		    // Holds either the insert or the update procedure; the parameters after the if/else
		    // are added to whichever one was chosen.
		    Stored_Procedure objProc;
		    
		    // Se a chave primária estiver nula o registro a ser criado é novo.
		    if ( string.IsNullOrWhiteSpace( ID ) )
		    {
			    objProc = new Stored_Procedure( "sp_clsRegistro_Qualidade_Salvar_Inserir" );
			    // The GUID is generated here and assigned to ID before the call, so the row is
			    // inserted with a key chosen by this code.
			    ID = System.Guid.NewGuid().ToString();
			    objProc.Adicionar_Parametro( "@rrqd_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse( ID ), false );
			    
			    // At most one origin is sent with a value and the other three as DBNull, in the
			    // order sales-order item, production order, third-party invoice item, schedule;
			    // for example, with the sales-order item key set to 5 and the production order key
			    // set to 7, only 5 is sent.
			    if ( myRrqd_origem_seli_id != Int32.MinValue )
			    {
				    objProc.Adicionar_Parametro( "@rrqd_origem_seli_id", SqlDbType.Int, myRrqd_origem_seli_id, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_pror_id", SqlDbType.Int, DBNull.Value, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_fiit_fkey", SqlDbType.Char, DBNull.Value, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false );
			    }
			    else if ( myRrqd_origem_pror_id != Int32.MinValue )
			    {
				    objProc.Adicionar_Parametro( "@rrqd_origem_seli_id", SqlDbType.Int, DBNull.Value, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_pror_id", SqlDbType.Int, myRrqd_origem_pror_id, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_fiit_fkey", SqlDbType.Char, DBNull.Value, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false );
			    }
			    else if ( !myRrqd_origem_fiit_fkey.IsNullOrWhiteSpace() )
			    {
				    objProc.Adicionar_Parametro( "@rrqd_origem_seli_id", SqlDbType.Int, DBNull.Value, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_pror_id", SqlDbType.Int, DBNull.Value, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_fiit_fkey", SqlDbType.Char, myRrqd_origem_fiit_fkey, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false );
			    }
			    else if ( !myRrqd_origem_prom_fkey.IsNullOrWhiteSpace() )
			    {
				    objProc.Adicionar_Parametro( "@rrqd_origem_seli_id", SqlDbType.Int, DBNull.Value, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_pror_id", SqlDbType.Int, DBNull.Value, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_fiit_fkey", SqlDbType.Char, DBNull.Value, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse( myRrqd_origem_prom_fkey ), false );
			    }
			    else
			    {
				    objProc.Adicionar_Parametro( "@rrqd_origem_seli_id", SqlDbType.Int, DBNull.Value, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_pror_id", SqlDbType.Int, DBNull.Value, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_fiit_fkey", SqlDbType.Char, DBNull.Value, false );
				    objProc.Adicionar_Parametro( "@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false );
			    }
			    // A blank Numero is filled from Pegar_Proximo_Numero on the instance connection
			    // before being sent; a number already set by the caller is kept.
			    if ( Numero.IsNullOrWhiteSpace() ) Numero = Pegar_Proximo_Numero( myConexao );
			    objProc.Adicionar_Parametro( "@rrqd_docu_numb", SqlDbType.VarChar, Numero, false );
			    objProc.Adicionar_Parametro( "@rrqd_prod_fkey", SqlDbType.Char, myRrqd_prod_fkey, false );
			    objProc.Adicionar_Parametro( "@rrqd_qtde", SqlDbType.Decimal, Quantidade, false );
			    // A blank lot number goes as DBNull instead of an empty string.
			    if ( !Lote_Numero.IsNullOrWhiteSpace() )
			    objProc.Adicionar_Parametro( "@rrqd_lote_numero_fkey", SqlDbType.VarChar, Lote_Numero, false );
			    else objProc.Adicionar_Parametro( "@rrqd_lote_numero_fkey", SqlDbType.VarChar, DBNull.Value, false );
			    // The insert always sends null for this numeric column, false for the occurrence
			    // flag and null for the prmd key, whatever the object holds.
			    objProc.Adicionar_Parametro( "@rrqd_joke_numeric_01", SqlDbType.Decimal, DBNull.Value, false );
			    objProc.Adicionar_Parametro( "@rrqd_registro_ocorrencia", SqlDbType.Bit, false, false );
			    objProc.Adicionar_Parametro( "@rrqd_prmd_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false );

            }

            else
		    {
			    // The update procedure receives only the key plus the shared parameters below, so
			    // document number, product, quantity, lot and origins are not sent on update.
			    objProc = new Stored_Procedure( "sp_clsRegistro_Qualidade_Salvar_Atualizar" );
			    objProc.Adicionar_Parametro( "@rrqd_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse( ID ), false );
		    }
		    
		    // From here on, the parameters are shared by insert and update.
		    objProc.Adicionar_Parametro( "@rrqd_regi_date", SqlDbType.DateTime, Emissao, false );
		    // Each related entity is checked through its lazy property, so a non-blank key whose
		    // record is not cached causes a load before its value is sent; a null result sends
		    // DBNull.
		    if ( Transportadora != null ) objProc.Adicionar_Parametro( "@rrqd_carr_fkey", SqlDbType.Char, myRrqd_carr_fkey, false );
		    else objProc.Adicionar_Parametro( "@rrqd_carr_fkey", SqlDbType.Char, DBNull.Value, false );
		    if ( Emitente != null ) objProc.Adicionar_Parametro( "@rrqd_abertura_empl_fkey", SqlDbType.Char, myRrqd_abertura_empl_fkey, false );
		    else objProc.Adicionar_Parametro( "@rrqd_abertura_empl_fkey", SqlDbType.Char, DBNull.Value, false );
		    objProc.Adicionar_Parametro( "@rrqd_problema_detectado", SqlDbType.VarChar, Descricao_Problema, false );
		    if ( Nao_Conformidade != null ) objProc.Adicionar_Parametro( "@rrqd_ncon_fkey", SqlDbType.Char, myRrqd_ncon_fkey, false );
		    else objProc.Adicionar_Parametro( "@rrqd_ncon_fkey", SqlDbType.Char, DBNull.Value, false );
		    if ( Causas_Defeito != null ) objProc.Adicionar_Parametro( "@rrqd_cadef_id", SqlDbType.Int, myrrqd_cadef_id, false );
		    else objProc.Adicionar_Parametro( "@rrqd_cadef_id", SqlDbType.Int, DBNull.Value, false );
		    if ( Area_Fabril != null ) objProc.Adicionar_Parametro( "@rrqd_arfab_id", SqlDbType.Int, myRrqd_arfab_id, false );
		    else objProc.Adicionar_Parametro( "@rrqd_arfab_id", SqlDbType.Int, DBNull.Value, false );
		    objProc.Adicionar_Parametro( "@rrqd_peso_liquido", SqlDbType.Decimal, Peso_Liquido, false );
		    objProc.Adicionar_Parametro( "@rrqd_carr_espe", SqlDbType.VarChar, Transporte_Especie, false );
		    // Unlike the others, this key is taken from the loaded object's Pkey and parsed as a
		    // GUID.
		    if ( Almoxarifado_Origem != null ) objProc.Adicionar_Parametro( "@rrqd_origem_almx_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse( Almoxarifado_Origem.Pkey ), false );
		    else objProc.Adicionar_Parametro( "@rrqd_origem_almx_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false );
		    objProc.Adicionar_Parametro( "@rrqd_requer_prorrogacao", SqlDbType.Bit, Requer_Prorrogacao, false );
		    
		    // Any failure from the procedure call is rethrown through Erros.Traduzir_Erro, so
		    // callers see the translated exception instead of the raw one.
		    try
		    {
			    myConexao.Executar_Stored_Procedure( objProc );
		    }
		    catch ( Exception excpt )
		    {
			    throw Erros.Traduzir_Erro( excpt );
		    }
		    
		    // Se estiver incluindo, pega o identity gerado
		    if ( string.IsNullOrWhiteSpace( ID ) )
		    {
			    ID = objProc.Retorno_Valor.ToString();
			    myCarregado = true;
		    }
	    }
		    
	    /// <summary>
	    /// Carrega os atributos da classe a partir da base de dados.
	    /// </summary>
	    public bool Carregar()
        {
		    // A blank ID cannot be loaded and raises a translated missing-field error.
		    if ( string.IsNullOrWhiteSpace( ID ) )
		    {
			    throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
		    }
            else
            {
                Stored_Procedure objProc = new Stored_Procedure("sp_clsRegistro_Qualidade_Carregar_ID");
			    objProc.Adicionar_Parametro( "@rrqd_pkey",  SqlDbType.UniqueIdentifier, System.Guid.Parse( ID ), false );
			    
			    try
			    {
				    // Requests a DataSet result; _Carregar_Campos reads both table 0 (the record)
				    // and table 1 (its close-out), so the procedure must return both.
				    myConexao.Carregar_Stored_Procedure( objProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet );
			    }
			    catch ( Exception excpt )
			    {
				    throw Erros.Traduzir_Erro( excpt );
			    }
			    
			    // With no matching row, fields stay as they were and the method returns false.
			    if ( objProc.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0 )
			    {
				    _Carregar_Campos( objProc.Retorno_DataSet );
			    }
			    bool retorno = objProc.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0;
			    // The DataSet is released once the fields have been copied out of it.
			    objProc.Retorno_DataSet.Dispose();
			    objProc = null;
			    return retorno;
		    }
	    }
        
        
        /// <summary>
        /// Atualiza os atributos desta instancia a partir de um DataSet passado
        /// como parâmetro.
        /// </summary>
        /// <param name="dsQry"> DataSet contendo os dados a serem atribuidos</param>
        private void _Carregar_Campos ( DataSet dsQry )
        {
            // Marked as loaded first, before any field is read.
            myCarregado = true;
	        
	        // Every column is read from the first row of table 0 only.
	        ID = dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_pkey" ].ToString();
	        Emissao = Convert.ToDateTime( dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_regi_date" ] );
	        // Each relation is reset through its setter to clear the cached object (which also
	        // clears the key) and then the key field is set from the row; doing it the other way
	        // round would leave the key empty. A DBNull column turns into an empty string through
	        // ToString, so the getter then returns null.
	        Emitente = null;
	        myRrqd_abertura_empl_fkey = dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_abertura_empl_fkey" ].ToString();
	        Numero = dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_docu_numb" ].ToString();
	        Produto = null;
	        myRrqd_prod_fkey = dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_prod_fkey" ].ToString();
	        Quantidade = Convert.ToDouble( dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_qtde" ] );
	        Lote_Numero = dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_lote_numero_fkey" ].ToString();
	        Descricao_Problema = dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_problema_detectado" ].ToString();
	        Peso_Liquido = Convert.ToDouble( dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_peso_liquido" ] );
	        Transporte_Especie = dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_carr_espe" ].ToString();
            Transportadora = null;
	        myRrqd_carr_fkey = dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_carr_fkey" ].ToString();
            Almoxarifado_Origem = null;
	        myRrqd_origem_almx_fkey = dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_origem_almx_fkey" ].ToString();
            Nao_Conformidade = null;
	        myRrqd_ncon_fkey = dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_ncon_fkey" ].ToString();
            Area_Fabril = null;
	        myRrqd_arfab_id = dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_arfab_id" ].ToString();
            Causas_Defeito = null;
	        // Integer keys are checked for DBNull explicitly and fall back to the Int32.MinValue
	        // sentinel, because Convert.ToInt32 cannot turn DBNull into a number.
	        if ( !dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_cadef_id" ].Equals( DBNull.Value ) )
		        myrrqd_cadef_id = Convert.ToInt32( dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_cadef_id" ] );
	        else myrrqd_cadef_id = Int32.MinValue;
            Origem_Pedido_Venda_Item = null;
	        if ( !dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_origem_seli_id" ].Equals( DBNull.Value ) )
		        myRrqd_origem_seli_id = Convert.ToInt32( dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_origem_seli_id" ] );
	        else myRrqd_origem_seli_id = Int32.MinValue;
            Origem_Ordem_Producao = null;
	        if ( !dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_origem_pror_id" ].Equals( DBNull.Value ) )
		        myRrqd_origem_pror_id = Convert.ToInt32( dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_origem_pror_id" ] );
	        else myRrqd_origem_pror_id = Int32.MinValue;
            Origem_Nota_Fiscal_Terceiros_Item = null;
	        // String origin keys also check DBNull explicitly and store an empty string, which is
	        // what the insert precedence in Salvar tests for.
	        if ( !dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_origem_fiit_fkey" ].Equals( DBNull.Value ) )
		        myRrqd_origem_fiit_fkey = dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_origem_fiit_fkey" ].ToString();
	        else myRrqd_origem_fiit_fkey = string.Empty;
            Origem_Ordem_Producao_Programacao = null;
	        if ( !dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_origem_prom_fkey" ].Equals( DBNull.Value ) )
		        myRrqd_origem_prom_fkey = dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_origem_prom_fkey" ].ToString();
	        else myRrqd_origem_prom_fkey = string.Empty;
	        // These bit columns are converted directly, so they must not be null in the row.
	        Requer_Prorrogacao = Convert.ToBoolean( dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_requer_prorrogacao" ] );
	        Registro_Ocorrencia = Convert.ToBoolean( dsQry.Tables[ 0 ].Rows[ 0 ][ "rrqd_registro_ocorrencia" ] );
	        // Table 1 decides whether a close-out exists: no rows gives null, otherwise the first
	        // row's key is loaded.
	        if ( dsQry.Tables[ 1 ].Rows.Count == 0 )
	        {
		        Registro_Baixa = null;
	        }
	        else
	        {
		        // The close-out object shares this instance's connection and is loaded right away.
		        Registro_Baixa = new clsRegistro_Qualidade_Baixa( mySessao, myConexao );
		        Registro_Baixa.ID = dsQry.Tables[ 1 ].Rows[ 0 ][ "rqdd_pkey" ].ToString();
		        Registro_Baixa.Carregar();
	        }
        }

		/// <summary>
		/// Origem do item do RQ
		/// </summary>
		public enum eOrigem
		{
			Livre,
			Pedido_Venda
		}

		/// <summary>
		/// Exclui o registro atual do banco de dados.
		/// </summary>
		public void Excluir()
        {
	        // Same blank-ID guard as Carregar.
	        if ( string.IsNullOrWhiteSpace( ID ) )
	        {
		        throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
	        }
	        // Only the database row is deleted; the fields of this instance, including ID, stay as
	        // they were.
	        Stored_Procedure objProc = new Stored_Procedure("sp_clsRegistro_Qualidade_Excluir");
	        objProc.Adicionar_Parametro( "@rrqd_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse( ID ), false );

	        try
	        {
		        myConexao.Executar_Stored_Procedure( objProc );
	        }
	        catch ( Exception excpt )
	        {
		        throw Erros.Traduzir_Erro( excpt );
	        }
        }
        /// <summary>
        /// Calcula o próximo número sequencial para a numeração do Registro Qualidade por dia.
        /// O cálculo é feito retirando-se o día, mês e ano da data de sistema no formato "ddmmaa"
        /// e adicionando à essa numeração o número sequencial do registro. Caso esteja/haja numeração 
        /// duplicada, o loop se inicia novamente para pegar uma numeração diferente.
        /// </summary>
        /// <param name="objConexao">Objeto de Conexao</param>
        /// <returns></returns>
        public static string Pegar_Proximo_Numero(ConexaoSqlClient objConexao)
		{
			// The date comes from the server, not the local clock, so numbers follow the server's
			// day.
			DateTime data_servidor = objConexao.Pegar_Data_Servidor();
			// Counts every record whose date falls from 00:00:00 to 23:59:59 of that server day,
			// both ends included.
			string sql = "SELECT COUNT(0) AS Total FROM RQD WHERE rrqd_regi_date BETWEEN '" + data_servidor.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + data_servidor.ToString("yyyy-MM-dd 23:59:59") + "'";
			int total = Convert.ToInt32(objConexao.Carregar_DataSet(sql).Tables[ 0 ].Rows[ 0 ][ "Total" ]);
			// The sequence starts one past today's count; with 4 records already today the first
			// try is 5.
			total++;
			string retorno = string.Empty;
			bool ok;
			do
			{
				ok = true;
				// The number is the day, month and two-digit year followed by the sequence with no
				// padding, so going from 9 to 10 makes the result one character longer.
				retorno = string.Format("{0:ddMMyy}{1}", data_servidor, total);
				sql = "SELECT COUNT(0) AS Total FROM RQD WHERE rrqd_docu_numb = '" + retorno + "'";
				// If that exact number is already in use, the sequence goes up by one and the loop
				// tries again; it ends at the first number that no row holds.
				if ( Convert.ToInt32( objConexao.Carregar_DataSet( sql ).Tables[ 0 ].Rows[ 0 ][ "Total" ] ) > 0 )
				{
					total++;
					ok = false;
				}
			} while ( ! ok );
			return retorno;
		}

		#region Baixa

		/// <summary>
        /// Baixa o item do RQ como registro simples.
        /// </summary>
        /// <returns>Exception</returns>
        public Exception Baixar_Como_Registro_Simples ()
	    {
		    // Loads first when the instance has not been loaded yet; with a blank ID that call
		    // already throws the same missing-field error as the check below.
		    if ( ! Carregado ) Carregar();
		    if ( string.IsNullOrWhiteSpace( ID ) )
		    {
			    throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
		    }
		    
		    // A record that already has a close-out row or the occurrence flag is refused with a
		    // translated error.
		    if ( Registro_Baixa != null  || Registro_Ocorrencia )
		    {
			    throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "O RQ já se encontra baixado" ) );
		    }
		    
		    try
		    {
			    Stored_Procedure objProc = new Stored_Procedure("sp_clsRegistro_Qualidade_Baixar_Como_Registro_Simples");
			    // The parameter name is passed without the "@" prefix that the other procedure
			    // calls in this class use.
			    objProc.Adicionar_Parametro( "rrqd_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse( ID ), false );
			    myConexao.Executar_Stored_Procedure( objProc );
			    // On success null is returned; errors are never returned as a value.
			    return null;
		    }
		    catch ( Exception )
		    {
			    // Rethrown as-is, without Erros.Traduzir_Erro, unlike Salvar, Carregar and
			    // Excluir.
			    throw;
		    }
        }

        /// <summary>
        /// Baixa o item do RQ como sucata sem movimentação de estoque.
        /// </summary>
        /// <returns>Exception</returns>
        public Exception Baixar_Como_Sucata_Sem_Movimento ()
	    {
		    // Same steps as Baixar_Como_Registro_Simples; only the stored procedure differs.
		    if ( ! Carregado ) Carregar();
		    if ( string.IsNullOrWhiteSpace( ID ) )
		    {
			    throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
		    }
		    
		    // The same already-closed check applies, so a record can be closed by only one of the
		    // two methods.
		    if ( Registro_Baixa != null || Registro_Ocorrencia )
		    {
			    throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "O RQ já se encontra baixado" ) );
		    }

		    try
		    {
			    Stored_Procedure objProc = new Stored_Procedure("sp_clsRegistro_Qualidade_Baixar_Como_Sucata_Sem_Movimento");
			    objProc.Adicionar_Parametro( "rrqd_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse( ID ), false );
			    // Runs on the instance connection; this instance's Registro_Baixa is not refreshed
			    // afterwards, so Carregar must run again to see the new close-out.
			    myConexao.Executar_Stored_Procedure( objProc );
			    return null;
		    }
		    catch ( Exception )
		    {
			    throw;
		    }
        }
        #endregion
    }
}
