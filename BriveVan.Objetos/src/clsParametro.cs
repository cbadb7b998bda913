/*
 * Represents one named setting row, optionally tied to a filial (site), and moves it to and from
 * the database through stored procedures over the connection held by ClasseBase. Carregar fills
 * ID, Valor and the site key from the first row returned. Salvar and Excluir send ID plus the ID
 * of the filial object currently held. The site is kept in two forms: as a clsFilial object in
 * myFilial and as its ID string in mySett_site, and the Filial getter builds the object from the
 * string the first time it is read. The static Pegar overloads build an instance on an open
 * connection, seed Valor with a default and call Carregar, so callers get an object back even when
 * no row matches. The constants region holds the key strings that are passed as ID.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsParametro
        : ClasseBase
    {
        #region Atributos

        /// <summary>
        /// Cached filial object behind the Filial property. Salvar, Carregar and Excluir read this
        /// field directly, not the property, so none of them triggers the lazy load. Each of them
        /// sends DBNull for the site while this field is null.
        /// </summary>
        private clsFilial myFilial;
        /// <summary>
        /// Site key in string form. It is set by the Filial setter and by _Carregar_Campos. A
        /// non-empty value with a null myFilial is the state that makes the Filial getter load a
        /// filial. An empty string means "no site", and the getter then returns null without
        /// querying.
        /// </summary>
        private string mySett_site = string.Empty;

        #endregion Atributos

        #region Public

        #region Propriedades

        /// <summary>
        /// Lazily loaded filial. The getter only does work when no object is cached and a site key
        /// is known. After Carregar reads a row with a site, the first read of Filial loads that
        /// filial, and later reads return the cached object.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                // Both conditions are needed. An object already cached is returned as is, and with
                // an empty site key there is nothing to load, so null is returned. A row whose
                // sett_site is DBNull ends up here as an empty string, because DBNull.ToString()
                // returns string.Empty.
                if ( myFilial == null && mySett_site != string.Empty )
                {
                    // When this instance's connection is already open, the filial shares it, so
                    // the load runs on the same connection and that connection is left open for
                    // the caller.
                    if ( myConexao.Estado_Conexao == ConnectionState.Open )
                    {
                        myFilial = new clsFilial( mySessao , myConexao );
                        myFilial.ID = mySett_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        // With no open connection, the filial is built from the connection string
                        // instead. Its own connection is closed right after Carregar so no
                        // connection stays open; the parameter's own connection is not touched.
                        myFilial = new clsFilial( mySessao , myConexao.String_Conexao );
                        myFilial.ID = mySett_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }
            // Assigning an object also copies its ID into mySett_site, so the two forms stay in
            // step. Assigning null clears the site key, which stops the getter from reloading a
            // filial afterwards.
            set
            {
                myFilial = value;
                if ( value != null )
                    mySett_site = myFilial.ID;
                else
                    mySett_site = string.Empty;
            }
        }

        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Setting value as text. Carregar overwrites it only when a row is found. Pegar sets it to
        /// the caller's default before loading, so a missing row leaves that default in place.
        /// </summary>
        public string Valor { get; set; } = string.Empty;

        public string Tipo { get; set; } = "S";

        public string Descricao { get; set; } = string.Empty;

        #endregion Propriedades

        #region Construtores

        /// <summary>
        /// Session-only form. Whatever connection myConexao ends up being comes from ClasseBase.
        /// </summary>
        public clsParametro( clsSessao objSessao )
            : base( objSessao )
        {
        }

        /// <summary>
        /// Takes a connection string. Which state myConexao is in afterwards decides which branch
        /// the Filial getter takes.
        /// </summary>
        public clsParametro( clsSessao objSessao ,
                             string sString_Conexao )
            : base( objSessao , sString_Conexao )
        {
        }

        /// <summary>
        /// Takes an existing connection. _Pegar uses this form with a null session and an open
        /// connection, so a filial loaded through the getter shares that same connection.
        /// </summary>
        public clsParametro( clsSessao objSessao ,
                             ConexaoSqlClient objConexao )
            : base( objSessao , objConexao )
        {
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Writes this setting through sp_clsParametro_Salvar_Ou_Inserir. All six parameters are
        /// always added; the site parameter falls back to DBNull when no filial object is held. A
        /// missing ID is rejected before any database call is made.
        /// </summary>
        public void Salvar()
        {
            if ( string.IsNullOrWhiteSpace( ID ) )
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );

            // Parameters are added in a fixed order: key, type, description, module, site, value.
            // Each is passed with the same trailing false argument to Adicionar_Parametro.
            Stored_Procedure objStored = new Stored_Procedure( "sp_clsParametro_Salvar_Ou_Inserir" );
            objStored.Adicionar_Parametro( "@sett_pkey" , SqlDbType.VarChar , this.ID , false );
            objStored.Adicionar_Parametro( "@sett_type" , SqlDbType.Char , this.Tipo , false );
            objStored.Adicionar_Parametro( "@sett_desc" , SqlDbType.VarChar , this.Descricao , false );
            // The module code is a fixed literal, not a property, so every save tags the row with
            // the same module value whatever the caller sets.
            objStored.Adicionar_Parametro( "@sett_modu" , SqlDbType.Char , "ATMOS" , false );
            // Uses the field rather than the Filial property. A site known only as mySett_site,
            // for example right after Carregar with no read of Filial, is not loaded here, and the
            // procedure then receives DBNull for @sett_site.
            if ( this.myFilial != null )
                objStored.Adicionar_Parametro( "@sett_site" , SqlDbType.Char , this.myFilial.ID , false );
            else
                objStored.Adicionar_Parametro( "@sett_site" , SqlDbType.Char , DBNull.Value , false );
            objStored.Adicionar_Parametro( "@sett_valu" , SqlDbType.VarChar , this.Valor , false );

            // Any failure from the procedure call is passed to Erros.Traduzir_Erro, and whatever
            // that returns is what gets thrown. The original exception is not rethrown directly.
            try
            {
                myConexao.Executar_Stored_Procedure( objStored );
            }
            catch ( Exception caught )
            {
                throw Erros.Traduzir_Erro( caught );
            }
            if ( string.IsNullOrWhiteSpace( ID ) )
            {
                ID = objStored.Retorno_Valor.ToString( ); // retorno do ID cadastrado
                myCarregado = true;
            }
        }

        /// <summary>
        /// Reads one setting through sp_EVRANO_clsParametro_Carregar_ID, filtered by key and by the
        /// held filial's ID, or by DBNull when no filial object is set. Returns true when the first
        /// result table has at least one row. On false, no field is changed, so values set earlier
        /// (such as Pegar's default) survive.
        /// </summary>
        public bool Carregar()
        {
            if ( string.IsNullOrWhiteSpace( ID ) )
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );

            Stored_Procedure objStored = new Stored_Procedure( "sp_EVRANO_clsParametro_Carregar_ID" );
            objStored.Adicionar_Parametro( "@sett_pkey" , SqlDbType.VarChar , this.ID , false );
            // Same null rule as Salvar: only the myFilial field is checked, so an instance that
            // knows its site only as mySett_site queries with a DBNull site.
            if ( this.myFilial == null )
                objStored.Adicionar_Parametro( "@sett_site" , SqlDbType.Char , DBNull.Value , false );
            else
                objStored.Adicionar_Parametro( "@sett_site" , SqlDbType.Char , this.myFilial.ID , false );

            try
            {
                // The result is requested as a DataSet, which is read afterwards through
                // objStored.Retorno_DataSet. The code expects Tables[0] to exist there after a
                // call that does not throw.
                myConexao.Carregar_Stored_Procedure( objStored , ConexaoSqlClient.eTipo_Retorno_SP.DataSet );
            }
            catch ( Exception caught )
            {
                throw Erros.Traduzir_Erro( caught );
            }

            // Only the first row is copied into the fields. With two matching rows, the second is
            // ignored.
            if ( objStored.Retorno_DataSet.Tables[0].Rows.Count > 0 )
                _Carregar_Campos( objStored.Retorno_DataSet );

            // The row count is taken before the DataSet is disposed, because the return value must
            // not depend on the disposed object.
            bool bRes = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed here, once the row count and the fields have been read from
            // it. Callers must use the properties, not the DataSet, after Carregar returns.
            objStored.Retorno_DataSet.Dispose( );
            objStored = null;

            return bRes;

        }

        /// <summary>
        /// Copies key, value and site from the first row of the first table and marks the instance
        /// as loaded. The caller must have checked that at least one row exists, since Rows[0] is
        /// read without a check.
        /// </summary>
        private void _Carregar_Campos( DataSet dsQry )
        {
            // Set before the columns are read. If a column is missing and the indexer throws, the
            // instance is already flagged as loaded with only some fields updated.
            myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["sett_pkey"].ToString( );
            this.Valor = dsQry.Tables[0].Rows[0]["sett_valu"].ToString( );
            // Only the string form of the site is updated; myFilial is left as it is. If myFilial
            // is null and the row carries a site, the next read of Filial loads it. A DBNull site
            // becomes an empty string, leaving Filial null.
            this.mySett_site = dsQry.Tables[0].Rows[0]["sett_site"].ToString( );
        }

        /// <summary>
        /// Deletes the setting through sp_clsParametro_Excluir, matched by key and by the held
        /// filial's ID, or DBNull without one. A missing ID is rejected before the call, and a
        /// database error goes through Erros.Traduzir_Erro like in Salvar.
        /// </summary>
        public void Excluir()
        {
            if ( string.IsNullOrWhiteSpace( ID ) )
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );

            Stored_Procedure objStored = new Stored_Procedure( "sp_clsParametro_Excluir" );
            objStored.Adicionar_Parametro( "@sett_pkey" , SqlDbType.VarChar , this.ID , false );
            if ( this.myFilial != null )
                objStored.Adicionar_Parametro( "@sett_site" , SqlDbType.VarChar , this.myFilial.ID , false );
            else
                objStored.Adicionar_Parametro( "@sett_site" , SqlDbType.VarChar , DBNull.Value , false );

            try
            {
                myConexao.Executar_Stored_Procedure( objStored );
            }
            catch ( Exception caught )
            {
                throw Erros.Traduzir_Erro( caught );
            }
        }

        /// <summary>
        /// Filial-scoped lookup. It delegates to _Pegar with the given filial; passing null here
        /// behaves like the overload without a filial.
        /// </summary>
        public static clsParametro Pegar(ConexaoSqlClient objConexao , string sNome_Parametro , clsFilial objFilial , string sValor_Padrao = "" )
        {
            return _Pegar( objConexao , sNome_Parametro , objFilial , sValor_Padrao );
        }

        /// <summary>
        /// Lookup with no filial, so the query is sent with a DBNull site. The default value is
        /// optional and is an empty string when omitted.
        /// </summary>
        public static clsParametro Pegar(ConexaoSqlClient objConexao , string sNome_Parametro , string sValor_Padrao = "" )
        {
            return _Pegar( objConexao , sNome_Parametro , null , sValor_Padrao );
        }

        /// <summary>
        /// Builds a fresh instance, fills ID, filial and default value, then calls Carregar once.
        /// It validates its inputs first: a blank name or a connection that is null or not open is
        /// rejected before any object is built.
        /// </summary>
        private static clsParametro _Pegar(ConexaoSqlClient objConexao , string sNome_Parametro , clsFilial objFilial , string sValor_Padrao = "" )
        {
            if ( string.IsNullOrWhiteSpace( sNome_Parametro ) )
                throw Erros.Traduzir_Erro( new ParametroInvalido_Exception( "sNome_Parametro" ) );

            // The connection must already be open because the new instance is built on it
            // directly. With an open connection, the Filial getter on the result also shares it
            // instead of opening its own.
            if ( objConexao == null || objConexao.Estado_Conexao != ConnectionState.Open )
                throw Erros.Traduzir_Erro( new ParametroInvalido_Exception( "objConexao" ) );

            // No session is supplied, so the instance relies only on the connection it is given.
            clsParametro objParametro = new clsParametro( null , objConexao );
            objParametro.ID = sNome_Parametro;
            // The filial is assigned through the property setter so that mySett_site is copied
            // from it as well. With no filial, both site fields keep their empty defaults and
            // Carregar sends DBNull.
            if ( objFilial != null )
                objParametro.Filial = objFilial;
            // The default is set before Carregar on purpose: a found row overwrites Valor, and a
            // missing row leaves the default. For example, Pegar(conn,
            // cntERP_CRM_EVENTO_TRAVA_MINUTOS, cntERP_CRM_EVENTO_TRAVA_MINUTOS_Valor_Default)
            // gives Valor "5" with no row, and the stored text, for example "10", when a row
            // exists.
            objParametro.Valor = sValor_Padrao;
            // The boolean result is discarded, so callers cannot tell a found row from a fallback
            // by the return alone. Comparing Valor with the default they passed only distinguishes
            // the two cases when the stored value differs from that default.
            objParametro.Carregar( );

            return objParametro;
        }
        #endregion Métodos

        #endregion Public

        #region Constantes

        /// <summary>
        /// The only char constant in this region. Being a char and not a string, it cannot be used
        /// directly as an ID for Pegar, unlike the key strings below.
        /// </summary>
        public const char cntTEMP_SEPARADOR_CODBAR = '}';

        /// <summary>
        /// Each string constant from here on is key text meant to be passed as ID or
        /// sNome_Parametro. Because these are C# const values, their text is copied into every
        /// assembly that uses them, so a changed key only takes effect in callers once they are
        /// recompiled.
        /// </summary>
        public const string cntParam_Caminho_RPT = "REPORT_DIRECTORY";

        /// <summary>
        /// Keys are compared by their text in the stored procedures, not by the constant's name.
        /// Here the constant name contains F3 while the text does not, so searches by stored key
        /// must use the text on the right.
        /// </summary>
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_F3_PRODUTO = "ERP_SP_INTERCEPTACAO_FLUXO_PRODUTO";
        public const string cntSEARCH_PRODUCT_TOP = "SEARCH_PRODUCT_TOP";

        /// <summary>
        /// Key text passed to Carregar or Pegar must match the stored sett_pkey. No trimming or
        /// case change is applied to it anywhere in this class.
        /// </summary>
        public const string cntERP_COLETOR_OBRIG_OPONT_COMPLETO = "ERP_COLETOR_OBRIG_OPONT_COMPLETO";

        public const string cntERP_REPOS_ANEXO_CLIENTE = "ERP_REPOS_ANEXO_CLIENTE";
        public const string cntERP_REPOS_ANEXO_PRODUTO = "ERP_REPOS_ANEXO_PRODUTO";
        public const string cntERP_REPOS_ANEXO_FORNECEDOR = "ERP_REPOS_ANEXO_FORNECEDOR";
        public const string cntERP_REPOS_ANEXO_FUNCIONARIO = "ERP_REPOS_ANEXO_FUNCIONARIO";
        public const string cntERP_REPOS_ANEXO_NFP = "ERP_REPOS_ANEXO_NFP";
        public const string cntERP_REPOS_ANEXO_NFP_CABEC = "ERP_REPOS_ANEXO_NFP_CABEC";
        public const string cntERP_REPOS_ANEXO_NFT_CABEC = "ERP_REPOS_ANEXO_NFT_CABEC";
        public const string cntERP_REPOS_ANEXO_SOL_FAT_ITENS = "ERP_REPOS_ANEXO_SOL_FAT_ITENS";
        public const string cntERP_REPOS_ANEXO_COT_ONLINE = "ERP_REPOS_ANEXO_COT_ONLINE";
        public const string cntERP_REPOS_ANEXO_PEDIDO_COMPRA = "ERP_REPOS_ANEXO_PEDIDO_COMPRA";
        public const string cntERP_REPOS_ANEXO_REQUISICAO_COMPRA = "ERP_REPOS_ANEXO_REQUISICAO_COMPRA";
        public const string cntERP_REPOS_ANEXO_ORDEM_SERVICO = "ERP_REPOS_ANEXO_ORDEM_SERVICO";
        public const string cntERP_REPOS_ANEXO_PRE_COTACAO_VENDAS = "ERP_REPOS_ANEXO_PRE_COTACAO_VENDAS";
        public const string cntERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE = "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE";
        public const string cntERP_REPOS_ANEXO_CONTRATO = "ERP_REPOS_ANEXO_CONTRATO";
        public const string cntERP_REPOS_ANEXO_CHAT = "ERP_REPOS_ANEXO_CHAT";
        public const string cntERP_REPOS_ANEXO_PROJETO = "ERP_REPOS_ANEXO_PROJETO";
        public const string cntERP_REPOS_ANEXO_PAYTRACK = "ERP_REPOS_ANEXO_PAYTRACK";
        public const string cntERP_REPOS_ANEXO_XML_DFE_TERCEIROS = "ERP_REPOS_ANEXO_XML_DFE_TERCEIROS";
        public const string cntERP_REPOS_ANEXO_ORDEM_PRODUCAO = "ERP_REPOS_ANEXO_ORDEM_PRODUCAO";
        public const string cntERP_REPOS_ANEXO_EVENTO_CRM = "ERP_REPOS_ANEXO_EVENTO_CRM";
        public const string cntERP_REPOS_ANEXO_ORCAMENTO = "ERP_REPOS_ANEXO_ORCAMENTO";
        public const string cntERP_REPOS_ANEXO_PEDIDO_VENDA = "ERP_REPOS_ANEXO_PEDIDO_VENDA";
        public const string cntERP_REPOS_ANEXO_INVOICE = "ERP_REPOS_ANEXO_INVOICE";

        /// <summary>
        /// This key text ends in an underscore, unlike the other keys here. Used as it stands, it
        /// looks up a key with that trailing underscore.
        /// </summary>
        public const string cntERP_CPRS_SUFX_ = "ERP_CPRS_SUFX_";

        /// <summary>
        /// The three DIST_CRITICIDADE keys each have a _Valor_Default partner, meant for the
        /// sValor_Padrao argument of Pegar. For example, Pegar(conn, cntDIST_CRITICIDADE_2,
        /// cntDIST_CRITICIDADE_2_Valor_Default) yields Valor "MÉDIA" when no row exists for that
        /// key.
        /// </summary>
        public const string cntDIST_CRITICIDADE_1 = "DIST_CRITICIDADE_1";
        /// <summary>
        /// Default values, like stored values, are plain strings. Any typed use of a setting has to
        /// convert Valor itself, since the class never parses it.
        /// </summary>
        public const string cntDIST_CRITICIDADE_1_Valor_Default = "ALTA";
        public const string cntDIST_CRITICIDADE_2 = "DIST_CRITICIDADE_2";
        public const string cntDIST_CRITICIDADE_2_Valor_Default = "MÉDIA";
        public const string cntDIST_CRITICIDADE_3 = "DIST_CRITICIDADE_3";
        public const string cntDIST_CRITICIDADE_3_Valor_Default = "BAIXA";

        public const string cntERP_CPRS_EMAIL_PC_SQL_QRY = "ERP_CPRS_EMAIL_PC_SQL_QRY";
        public const string cntERP_CPRS_EMAIL_PC_TEMPLATE = "ERP_CPRS_EMAIL_PC_TEMPLATE";
        public const string cntERP_CPRS_EMAIL_PC_CONTA = "ERP_CPRS_EMAIL_PC_CONTA";
        public const string cntERP_CPRS_EMAIL_CC = "ERP_CPRS_EMAIL_CC";
        public const string cntERP_CPRS_EMAIL_CCO = "ERP_CPRS_EMAIL_CCO";

        public const string cntERP_CPRS_EMAIL_PDF_MERGE = "ERP_CPRS_EMAIL_PDF_MERGE";
        public const string cntERP_CPRS_EMAIL_PDF_MERGE_SP_FLUXO = "ERP_CPRS_EMAIL_PDF_MERGE_SP_FLUXO";
        public const string cntERP_CPRS_EMAIL_INTERNO_SP_FLUXO_APOS = "ERP_CPRS_EMAIL_INTERNO_SP_FLUXO_APOS";
        public const string cntERP_CPRS_CONF_ENVIO_FORN_SP_FLUXO_APOS = "ERP_CPRS_CONF_ENVIO_FORN_SP_FLUXO_APOS";

        /// <summary>
        /// As with every key, whether a lookup is per filial is decided by the caller: the same
        /// text can be read with or without a filial, and Carregar filters by the held filial's ID
        /// or by DBNull.
        /// </summary>
        public const string cntBUYO_ALMX_DEFAULT = "BUYO_ALMX_DEFAULT";
        public const string cntBUYO_ALLOW_EDIT_EMISSAO = "BUYO_ALLOW_EDIT_EMISSAO";
        public const string cntERP_CPRS_ALMX_BY_SITE = "ERP_CPRS_ALMX_BY_SITE";
        public const string cntERP_CPRS_FRETE_DIST_CARR = "ERP_CPRS_FRETE_DIST_CARR";
        public const string cntBUYO_ALLOW_DOC_EDIT = "BUYO_ALLOW_DOC_EDIT";
        public const string cntBUYO_CAFL_DEFAULT = "BUYO_CAFL_DEFAULT";
        public const string cntBUYO_CARR_DEFAULT = "BUYO_CARR_DEFAULT";
        public const string cntBUYO_TALL_DEFAULT = "BUYO_TALL_DEFAULT";

        public const string cntERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER = "ERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER_DEPOIS = "ERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER_DEPOIS";
        public const string cntERP_CPRS_CONTATO_OBRIG = "ERP_CPRS_CONTATO_OBRIG";
        public const string cntERP_CPRS_PREV_FIN_LIMITE = "ERP_CPRS_PREV_FIN_LIMITE";

        /// <summary>
        /// Setting values are read as text through Valor, so flags and numbers read under these
        /// keys reach callers as strings and must be converted by them.
        /// </summary>
        public const string cntERP_REQU_SUPERV_OBRIGATORIO = "ERP_REQU_SUPERV_OBRIGATORIO";
        public const string cntERP_REQU_COT_ANONIMO = "ERP_REQU_COT_ANONIMO";
        public const string cntERP_REQU_COT_ANONIMO_FATOR = "ERP_REQU_COT_ANONIMO_FATOR";
        public const string cntERP_REQU_PC_COPIAR_OBS = "ERP_REQU_PC_COPIAR_OBS";
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_NOVA = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_NOVA";
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_SIM = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_SIM";
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_NAO = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_NAO";
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_CANCEL = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_CANCEL";
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_COTON = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_COTON";
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_ENCERROU_COTON = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_ENCERROU_COTON";
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_PC = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_PC";
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COT_NOVA = "ERP_REQU_FLUXO_SITUACAO_REQ_COT_NOVA";
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COT_GEROU_COTON = "ERP_REQU_FLUXO_SITUACAO_REQ_COT_GEROU_COTON";
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COT_ENCERROU_COTON = "ERP_REQU_FLUXO_SITUACAO_REQ_COT_ENCERROU_COTON";

        public const string cntERP_CPRS_CTLINE_OFFLINE = "ERP_CPRS_CTLINE_OFFLINE";
        public const string cntERP_CPRS_CTLINE_EMAIL_CONTA = "ERP_CPRS_CTLINE_EMAIL_CONTA";
        public const string cntERP_CPRS_CTLINE_URL_BASE = "ERP_CPRS_CTLINE_URL_BASE";
        public const string cntERP_CPRS_CTLINE_EMAIL_CANC = "ERP_CPRS_CTLINE_EMAIL_CANC";
        public const string cntERP_CPRS_CTLINE_EMAIL_CONCL = "ERP_CPRS_CTLINE_EMAIL_CONCL";
        public const string cntERP_CPRS_CTLINE_EMAIL_DECLN = "ERP_CPRS_CTLINE_EMAIL_DECLN";
        public const string cntERP_CPRS_CTLINE_EMAIL_INICIO = "ERP_CPRS_CTLINE_EMAIL_INICIO";
        public const string cntERP_CPRS_CTLINE_EMAIL_PRORRG = "ERP_CPRS_CTLINE_EMAIL_PRORRG";
        public const string cntERP_CPRS_CTLINE_EMAIL_PERGUNTA = "ERP_CPRS_CTLINE_EMAIL_PERGUNTA";
        public const string cntERP_CPRS_CTLINE_EMAIL_RESPOSTA = "ERP_CPRS_CTLINE_EMAIL_RESPOSTA";
        public const string cntERP_CPRS_CTLINE_MSG_CONCLUSAO = "ERP_CPRS_CTLINE_MSG_CONCLUSAO";
        public const string cntERP_CPRS_CTLINE_MSG_DECLINOU = "ERP_CPRS_CTLINE_MSG_DECLINOU";
        public const string cntERP_CPRS_CTLINE_MSG_ENCERRADO = "ERP_CPRS_CTLINE_MSG_ENCERRADO";
        public const string cntERP_CPRS_CTLINE_MSG_NAOENC = "ERP_CPRS_CTLINE_MSG_NAOENC";
        public const string cntERP_CPRS_CTLINE_DIAS_ENCERR = "ERP_CPRS_CTLINE_DIAS_ENCERR";
        public const string cntERP_CPRS_CTLINE_LOGO = "ERP_CPRS_CTLINE_LOGO";

        /// <summary>
        /// Casing inside the key text is kept exactly as written; this constant's text contains a
        /// lower-case l, and lookups use that exact text.
        /// </summary>
        public const string cntERP_REQ_CONS_SAIDA_MOTY = "ERP_REQ_CONS_SAIDA_MOTY";
        public const string cntERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE = "ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE";

        public const string cntERP_QUALI_RQ_PV_BX_REGISTRO = "ERP_QUALI_RQ_PV_BX_REGISTRO";

        public const string cntERP_QUALI_NFE_DOWN_ATIVO = "ERP_QUALI_NFE_DOWN_ATIVO";
        public const string cntERP_QUALI_NFE_DOWN_URL = "ERP_QUALI_NFE_DOWN_URL";
        public const string cntERP_QUALI_NFE_DOWN_EMAIL_CONTA = "ERP_QUALI_NFE_DOWN_EMAIL_CONTA";
        public const string cntERP_QUALI_NFE_DOWN_EMAIL_AVISO = "ERP_QUALI_NFE_DOWN_EMAIL_AVISO";
        public const string cntERP_QUALI_NFE_DOWN_MEMO_NFE = "ERP_QUALI_NFE_DOWN_MEMO_NFE";
        public const string cntERP_QUALI_NFE_DOWN_LOGO = "ERP_QUALI_NFE_DOWN_LOGO";

        /// <summary>
        /// Several keys may share one prefix, but each is read with its own Carregar call; nothing
        /// here loads a whole group at once.
        /// </summary>
        public const string cntERP_CRM_CONT_MASK_FONE = "ERP_CRM_CONT_MASK_FONE";
        public const string cntERP_CRM_CONT_MASK_CEL = "ERP_CRM_CONT_MASK_CEL";
        public const string cntERP_CRM_CONT_DEPTOS = "ERP_CRM_CONT_DEPTOS";
        public const string cntERP_CRM_CONT_OBRG_DEPTO = "ERP_CRM_CONT_OBRG_DEPTO";
        public const string cntERP_CRM_CONT_OBRG_CARGO = "ERP_CRM_CONT_OBRG_CARGO";
        public const string cntERP_CRM_CONT_OBRG_FONE = "ERP_CRM_CONT_OBRG_FONE";
        public const string cntERP_CRM_CONT_OBRG_CELULAR = "ERP_CRM_CONT_OBRG_CELULAR";
        public const string cntERP_CRM_CONT_OBRG_EMAIL = "ERP_CRM_CONT_OBRG_EMAIL";


        public const string cntERP_CRM_EMAIL_INT_ONLINE_TEMPLATE = "ERP_CRM_EMAIL_INT_ONLINE_TEMPLATE";
        public const string cntERP_CRM_EMAIL_INT_ONLINE_CONTA = "ERP_CRM_EMAIL_INT_ONLINE_CONTA";

        public const string cntCRM_ALERT_DISABLE = "CRM_ALERT_DISABLE";
        /// <summary>
        /// The lookup key and its default form a pair. Pegar(conn,
        /// cntERP_CRM_LEMBRETE_DIAS_EXPIRACAO, cntERP_CRM_LEMBRETE_DIAS_EXPIRACAO_Valor_Default)
        /// returns Valor "30" when no row exists, and the stored text otherwise.
        /// </summary>
        public const string cntERP_CRM_LEMBRETE_DIAS_EXPIRACAO = "ERP_CRM_LEMBRETE_DIAS_EXPIRACAO";
        public const string cntERP_CRM_LEMBRETE_DIAS_EXPIRACAO_Valor_Default = "30";
        public const string cntERP_CRM_EVENTO_TRAVA_PROJETO = "ERP_CRM_EVENTO_TRAVA_PROJETO";
        /// <summary>
        /// The default "5" on the next line is the string form; callers convert it themselves, so a
        /// stored value that is not numeric reaches them unchanged as text.
        /// </summary>
        public const string cntERP_CRM_EVENTO_TRAVA_MINUTOS = "ERP_CRM_EVENTO_TRAVA_MINUTOS";
        public const string cntERP_CRM_EVENTO_TRAVA_MINUTOS_Valor_Default = "5";
        public const string cntERP_VISIT_FREE_SELLER = "ERP_VISIT_FREE_SELLER";

        public const string cntERP_FAT_BLOCK_LIB_STD = "ERP_FAT_BLOCK_LIB_STD";
        public const string cntRELEASE_SELO_VALIDATE = "RELEASE_SELO_VALIDATE";
        public const string cntERP_FAT_NFE_ENTREGA_AUTO = "ERP_FAT_NFE_ENTREGA_AUTO";
        public const string cntFAT_MEMO_REDESPACHO = "FAT_MEMO_REDESPACHO";
        public const string cntERP_FAT_MEMO_REDESPACHO_MASK = "ERP_FAT_MEMO_REDESPACHO_MASK";
        public const string cntERP_FAT_FRETE_PARCIAL_VALOR = "ERP_FAT_FRETE_PARCIAL_VALOR";
        public const string cntERP_FAT_CAIXA_IDENTIF_CARTAO = "ERP_FAT_CAIXA_IDENTIF_CARTAO";
        public const string cntERP_FAT_FIOU_CREATE_SP_FLUXO_APOS = "ERP_FAT_FIOU_CREATE_SP_FLUXO_APOS";
        public const string cntERP_FAT_SOLBP_STATUS_SP_FLUXO_ANTES = "ERP_FAT_SOLBP_STATUS_SP_FLUXO_ANTES";
        public const string cntERP_FAT_SOLBP_FLUXO_DEPOIS = "ERP_FAT_SOLBP_FLUXO_DEPOIS";
        public const string cntERP_FAT_UNINFE_SEND_TIME = "ERP_FAT_UNINFE_SEND_TIME";
        public const string cntERP_FAT_LOTE_AUTOMATICO = "ERP_FAT_LOTE_AUTOMATICO";
        public const string cntERP_OS_AUTO_EMPENHO = "ERP_OS_AUTO_EMPENHO";
        public const string cntERP_FAT_TITULO_PEDIDO_EXISTENTE = "ERP_FAT_TITULO_PEDIDO_EXISTENTE";
        public const string cntERP_FAT_ATMOS = "ERP_FAT_ATMOS";
        public const string cntERP_FAT_FINANCEIRO_PARTICIPANTES = "ERP_FAT_FINANCEIRO_PARTICIPANTES";

        public const string cntSELLER_QUITAR_DUPLICATA_AV = "SELLER_QUITAR_DUPLICATA_AV";
        public const string cntSELLER_QUITAR_DUPLICATA_PRAZO = "SELLER_QUITAR_DUPLICATA_PRAZO";
        public const string cntSELLER_DESC_DEFAULT_TOPA = "SELLER_DESC_DEFAULT_TOPA";
        public const string cntSELLER_CLASSIFICAR_RECEBIMENTO = "SELLER_CLASSIFICAR_RECEBIMENTO";
        public const string cntCASH_TROCO_OCULTO = "CASH_TROCO_OCULTO";
        public const string cntCASH_LOCK_TROCO_INICIAL = "CASH_LOCK_TROCO_INICIAL";

        public const string cntESTOQUE_MODO_NUM_SERIE = "ESTOQUE_MODO_NUM_SERIE";
        public const string cntSTOCK_LOCK_RETR = "STOCK_LOCK_RETR";
        public const string cntERP_ESTO_TRAN_MAN_AUDITAR = "ERP_ESTO_TRAN_MAN_AUDITAR";

        public const string cntERP_QUARENTENA_MOTY_SAIDA = "ERP_QUARENTENA_MOTY_SAIDA";
        public const string cntERP_QUARENTENA_MOTY_ENTRADA = "ERP_QUARENTENA_MOTY_ENTRADA";
        public const string cntERP_QUARENTENA_LOTE_SIGLA = "ERP_QUARENTENA_LOTE_SIGLA";

        public const string cntPRODUCT_MOUNT_FACTORY = "PRODUCT_MOUNT_FACTORY";
        public const string cntERP_WIP_PICKING = "ERP_WIP_PICKING";
        public const string cntERP_PICKING_LOTE = "ERP_PICKING_LOTE";
        public const string cntPRODUCAO_DATA_RETR_BLOCK = "PRODUCAO_DATA_RETR_BLOCK";
        public const string cntPRODUCAO_CUSTO_MANUAL = "PRODUCAO_CUSTO_MANUAL";
        public const string cntOP_DESVIO_POSITIVO = "OP_DESVIO_POSITIVO";
        public const string cntPRODUCAO_CUSTO_IGNORAR_SERVICO = "PRODUCAO_CUSTO_IGNORAR_SERVICO";
        public const string cntPRODUCAO_BAIXA_TIPO_CUSTO = "PRODUCAO_BAIXA_TIPO_CUSTO";
        public const string cntOP_DESVIO_MP = "OP_DESVIO_MP";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_PROR_PRINT = "ERP_SP_INTERCEPTACAO_FLUXO_PROR_PRINT";

        public const string cntERP_SP_INTERCEPTACAO_FLUXO_PICKING_LOTE_ANTES = "ERP_SP_INTERCEPTACAO_FLUXO_PICKING_LOTE_ANTES";
        public const string cntERP_ROTA_ATRIB_MP_MODO = "ERP_ROTA_ATRIB_MP_MODO";
        public const string cntERP_PCP_OSIN_CONSUMO_ALMX = "ERP_PCP_OSIN_CONSUMO_ALMX";
        public const string cntERP_PCP_OSIN_CONSUMO_MOTY_ENTR = "ERP_PCP_OSIN_CONSUMO_MOTY_ENTR";
        public const string cntERP_PCP_OSIN_CONSUMO_MOTY_SAID = "ERP_PCP_OSIN_CONSUMO_MOTY_SAID";

        public const string cntPROD_IGNORAR_PV_SYNC = "PROD_IGNORAR_PV_SYNC";

        public const string cntPRODUCT_UPDATE_GAIN = "PRODUCT_UPDATE_GAIN";
        public const string cntPROD_NO_SYNC_DESC_ALIA = "PROD_NO_SYNC_DESC_ALIA";
        public const string cntERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_DUPLICAR = "ERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_DUPLICAR";
        public const string cntERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_SALVAR_SP_FLUXO_APOS = "ERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_SALVAR_SP_FLUXO_APOS";
        public const string cntERP_CAD_FORN_SALVAR_SP_FLUXO_APOS = "ERP_CAD_FORN_SALVAR_SP_FLUXO_APOS";

        /// <summary>
        /// Values read under these keys come back exactly as stored, with no trimming. Whatever the
        /// stored values hold is used as is by callers.
        /// </summary>
        public const string cntERP_FSCL_XML_NFE_REPOS_PATH = "ERP_FSCL_XML_NFE_REPOS_PATH";
        public const string cntERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_NFE = "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_NFE";
        public const string cntERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_CTE = "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_CTE";
        public const string cntERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_NFSE = "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_NFSE";

        public const string cntERP_CAD_CLI_BUSCA_CEP_OBRG = "ERP_CAD_CLI_BUSCA_CEP_OBRG";

        /// <summary>
        /// These keys hold values for an external service integration. They are looked up like any
        /// other key and are not treated specially by this class.
        /// </summary>
        public const string cntERP_D4SIGN_URL = "ERP_D4SIGN_URL";
        public const string cntERP_D4SIGN_TOKEN_API = "ERP_D4SIGN_TOKEN_API";
        public const string cntERP_D4SIGN_CRYPTKEY = "ERP_D4SIGN_CRYPTKEY";
        public const string cntERP_D4SIGN_COFRE_PADRAO = "ERP_D4SIGN_COFRE_PADRAO";
        public const string cntERP_D4SIGN_PASTA_PV = "ERP_D4SIGN_PASTA_PV";

        public const string cntERP_SIQ_LINKEDSERVER = "ERP_SIQ_LINKEDSERVER";
        public const string cntERP_SIQ_DATABASE = "ERP_SIQ_DATABASE";
        public const string cntERP_SIQ_SCHEMA = "ERP_SIQ_SCHEMA";
        public const string cntERP_SIQ_ALMX_REPROVADO = "ERP_SIQ_ALMX_REPROVADO";
        public const string cntERP_SIQ_LIBERACAO_EXCLUSIVA = "ERP_SIQ_LIBERACAO_EXCLUSIVA";

        /// <summary>
        /// Host, port, user and password are each separate keys, so reading all four takes four
        /// lookups, each with its own stored procedure call.
        /// </summary>
        public const string cntERP_CONTROLID_HOST = "ERP_CONTROLID_HOST";
        public const string cntERP_CONTROLID_PORT = "ERP_CONTROLID_PORT";
        public const string cntERP_CONTROLID_USER = "ERP_CONTROLID_USER";
        public const string cntERP_CONTROLID_PASS = "ERP_CONTROLID_PASS";

        public const string cntERP_KAISEN_EMAIL_CONTA = "ERP_KAISEN_EMAIL_CONTA";
        public const string cntERP_KAISEN_EMAIL_TEMPLATE = "ERP_KAISEN_EMAIL_TEMPLATE";

        public const string cntERP_KAISEN_SITUACAO_AGUARDANDO = "ERP_KAISEN_SITUACAO_AGUARDANDO";
        public const string cntERP_KAISEN_SITUACAO_APROVADA = "ERP_KAISEN_SITUACAO_APROVADA";
        public const string cntERP_KAISEN_SITUACAO_REPROVADA = "ERP_KAISEN_SITUACAO_REPROVADA";

        /// <summary>
        /// This key and its _NFE, _CTE and _NFSE variants are separate rows; reading one does not
        /// read or fall back to another.
        /// </summary>
        public const string cntERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA = "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA";
        public const string cntERP_FSCL_MANIFESTACAO_INTERVALO_MINIMO = "ERP_FSCL_MANIFESTACAO_INTERVALO_MINIMO";
        public const string cntERP_RECEB_PRENOTA_PORTARIA_DESAB = "ERP_RECEB_PRENOTA_PORTARIA_DESAB";
        public const string cntERP_RECEB_PRENOTA_EMAIL_REPORT_TEMPLATE = "ERP_RECEB_PRENOTA_EMAIL_REPORT_TEMPLATE";
        public const string cntERP_RECEB_PRENOTA_TIPO_COLETA = "ERP_RECEB_PRENOTA_TIPO_COLETA";
        public const string cntERP_PRE_NFE_MOTOR_ENTRADA = "ERP_PRE_NFE_MOTOR_ENTRADA";
        public const string cntERP_FIIN_TOPA_MEMO_PC = "ERP_FIIN_TOPA_MEMO_PC";
        public const string cntERP_FIIN_TOPA_MEMO_NF = "ERP_FIIN_TOPA_MEMO_NF";
        public const string cntERP_FIIN_OBRIGAR_INSPECAO = "ERP_FIIN_OBRIGAR_INSPECAO";
        public const string cntERP_PRECO_ARREDONDAMENTO_ENTRADA = "ERP_PRECO_ARREDONDAMENTO_ENTRADA";
        public const string cntERP_PRECO_ARREDONDAMENTO_CADASTRO = "ERP_PRECO_ARREDONDAMENTO_CADASTRO";
        public const string cntERP_DFE_NOT_IMP_RATEIO_XML = "ERP_DFE_NOT_IMP_RATEIO_XML";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_FIIN_APOS = "ERP_SP_INTERCEPTACAO_FLUXO_FIIN_APOS";
        public const string cntERP_FIIN_NOVO_LEGADO = "ERP_FIIN_NOVO_LEGADO";

        public const string cntERP_SEBU_PERMITE_CLI_INATIVO = "ERP_SEBU_PERMITE_CLI_INATIVO";
        public const string cntERP_VENDAS_ORC_WORKDAY_PV = "ERP_VENDAS_ORC_WORKDAY_PV";
        public const string cntERP_VENDAS_ORC_CANAL_OBRG = "ERP_VENDAS_ORC_CANAL_OBRG";
        public const string cntERP_VENDAS_ORC_REFCLI_OBRG = "ERP_VENDAS_ORC_REFCLI_OBRG";
        public const string cntERP_VENDAS_PV_REFCLI_OBRG = "ERP_VENDAS_PV_REFCLI_OBRG";
        public const string cntSELO_SEBU_BLOCK_EMISSAO = "SELO_SEBU_BLOCK_EMISSAO";
        public const string cntSELLER_NO_CUSTOM_TALL = "SELLER_NO_CUSTOM_TALL";
        public const string cntSELLER_CARRIER_NOT_OPTIONAL = "SELLER_CARRIER_NOT_OPTIONAL";
        public const string cntSELO_PEDI_CLIE_OBRIG = "SELO_PEDI_CLIE_OBRIG";
        public const string cntERP_PV_AUTO_LIB_FAT = "ERP_PV_AUTO_LIB_FAT";
        public const string cntSELLER_AUTO_LIB_FAT = "SELLER_AUTO_LIB_FAT";
        public const string cntERP_VENDAS_ENTREGA_DIA_NAO_UTIL = "ERP_VENDAS_ENTREGA_DIA_NAO_UTIL";
        public const string cntERP_VENDAS_PRE_COTACAO_CLIENTE_SP_FLUXO = "ERP_VENDAS_PRE_COTACAO_CLIENTE_SP_FLUXO";
        public const string cntERP_VENDAS_PV_ORC_ADD_ITEM_SP_FLUXO = "ERP_VENDAS_PV_ORC_ADD_ITEM_SP_FLUXO";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_DEPOIS = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_DEPOIS";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_ITEN = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_ITEN";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_DEPOIS = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_DEPOIS";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_ITEN = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_ITEN";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_PRINT = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_PRINT";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_PRECO_SELL_ORDER_BUDGET = "ERP_SP_INTERCEPTACAO_FLUXO_PRECO_SELL_ORDER_BUDGET";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_PRECO_SELL_ORDER = "ERP_SP_INTERCEPTACAO_FLUXO_PRECO_SELL_ORDER";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_FORMACAO_PRECO_SELL_ORDER_BUDGET = "ERP_SP_INTERCEPTACAO_FLUXO_FORMACAO_PRECO_SELL_ORDER_BUDGET";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_FORMACAO_PRECO_SELL_ORDER = "ERP_SP_INTERCEPTACAO_FLUXO_FORMACAO_PRECO_SELL_ORDER";

        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO = "ERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO_DEPOIS = "ERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO_DEPOIS";
        public const string cntERP_VENDAS_PV_MOTIVO_PRORROG = "ERP_VENDAS_PV_MOTIVO_PRORROG";
        public const string cntERP_VENDAS_PV_CANAL_OBRG = "ERP_VENDAS_PV_CANAL_OBRG";
        public const string cntSELO_PRORROGACAO_LEMBRETE = "SELO_PRORROGACAO_LEMBRETE";
        public const string cntERP_VENDAS_PV_PRORROG_ALT_ENTREGA = "ERP_VENDAS_PV_PRORROG_ALT_ENTREGA";
        public const string cntERP_VENDAS_PV_PRORROG_EVT_OBRG = "ERP_VENDAS_PV_PRORROG_EVT_OBRG";
        public const string cntERP_VENDAS_ORC_TIPO_FRETE = "ERP_VENDAS_ORC_TIPO_FRETE";
        public const string cntERP_VENDAS_PV_TIPO_FRETE = "ERP_VENDAS_PV_TIPO_FRETE";
        public const string cntERP_VENDAS_CASAS_UNITARIO = "ERP_VENDAS_CASAS_UNITARIO";
        public const string cntERP_VENDAS_CASAS_QUANTIDADE = "ERP_VENDAS_CASAS_QUANTIDADE";
        public const string cntERP_VENDAS_PRECO_LIQUIDO = "ERP_VENDAS_PRECO_LIQUIDO";
        public const string cntERP_VENDAS_ORC_DESC_MAX_ITEM = "ERP_VENDAS_ORC_DESC_MAX_ITEM";
        public const string cntERP_VENDAS_ORC_DESC_MAX_DOC = "ERP_VENDAS_ORC_DESC_MAX_DOC";
        public const string cntERP_VENDAS_ORC_DESC_TOLER_CAB = "ERP_VENDAS_ORC_DESC_TOLER_CAB";
        public const string cntERP_VENDAS_PV_DESC_MAX_ITEM = "ERP_VENDAS_PV_DESC_MAX_ITEM";
        public const string cntERP_VENDAS_PV_DESC_MAX_DOC = "ERP_VENDAS_PV_DESC_MAX_DOC";
        public const string cntERP_VENDAS_PV_DESC_TOLER_CAB = "ERP_VENDAS_PV_DESC_TOLER_CAB";

        /// <summary>
        /// Keys are not checked against any list when saved. Salvar writes whatever ID is set, so a
        /// new key needs no change here beyond an optional constant.
        /// </summary>
        public const string cntERP_FINANC_CARTEIRA_INADP_MAIL_CCO = "ERP_FINANC_CARTEIRA_INADP_MAIL_CCO";
        public const string cntERP_FINANC_VALE_CREDITO_VALIDADE = "ERP_FINANC_VALE_CREDITO_VALIDADE";
        public const string cntERP_FINANC_VALE_CREDITO_USO_INTEGRAL = "ERP_FINANC_VALE_CREDITO_USO_INTEGRAL";
        public const string cntERP_FINANC_TOPA_DESC_DEFAULT = "ERP_FINANC_TORE_DESC_DEFAULT";
        public const string cntERP_FINANC_TORE_DESC_DEFAULT = "ERP_FINANC_TOPA_DESC_DEFAULT";
        public const string cntOS_CAFL_RECEBER = "OS_CAFL_RECEBER";
        public const string cntCASH_FLOW_DEFAULT = "CASH_FLOW_DEFAULT";
        public const string cntCASH_FLOW_DEFAULT_TOPA = "CASH_FLOW_DEFAULT_TOPA";
        public const string cntACCOUNT_DEFAULT_TOPA = "ACCOUNT_DEFAULT_TOPA";
        
        /// <summary>
        /// The PF and PJ variants are separate keys; choosing between them is left to the caller,
        /// since the class looks up exactly the text it is given.
        /// </summary>
        public const string cntERP_CULT_DOC01_PF_LABEL = "ERP_CULT_DOC01_PF_LABEL";
        public const string cntERP_CULT_DOC01_PJ_LABEL = "ERP_CULT_DOC01_PJ_LABEL";
        public const string cntERP_CULT_DOC02_PF_LABEL = "ERP_CULT_DOC02_PF_LABEL";
        public const string cntERP_CULT_DOC02_PJ_LABEL = "ERP_CULT_DOC02_PJ_LABEL";

        /// <summary>
        /// Like every key, this one can be scoped per filial only if the caller passes a filial to
        /// Pegar or assigns Filial before Carregar.
        /// </summary>
        public const string cntCALVORIO_VALOR_PALETE = "CALVORIO_VALOR_PALETE";

        public const string cntFENVETOR_AGENDA_EMAIL_CC = "FENVETOR_AGENDA_EMAIL_CC";

        public const string cntERP_PROJ_VINC_CONC_BLOQ = "ERP_PROJ_VINC_CONC_BLOQ";

        /// <summary>
        /// Interval and limit values under these keys are returned as text; units and parsing
        /// belong to callers, since nothing here converts Valor.
        /// </summary>
        public const string cntERP_CHAT_ATIVO = "ERP_CHAT_ATIVO";
        public const string cntERP_CHAT_INTERVALO_ATIVO = "ERP_CHAT_INTERVALO_ATIVO";
        public const string cntERP_CHAT_INTERVALO_OCIOSO = "ERP_CHAT_INTERVALO_OCIOSO";
        public const string cntERP_CHAT_INTERVALO_PRESENCA = "ERP_CHAT_INTERVALO_PRESENCA";
        public const string cntERP_CHAT_ONLINE_SEGUNDOS = "ERP_CHAT_ONLINE_SEGUNDOS";
        public const string cntERP_CHAT_TEXTO_LIMITE = "ERP_CHAT_TEXTO_LIMITE";
        public const string cntERP_CHAT_EDICAO_MINUTOS = "ERP_CHAT_EDICAO_MINUTOS";
        public const string cntERP_CHAT_EVENTO_DIAS = "ERP_CHAT_EVENTO_DIAS";

        /// <summary>
        /// Unlike the constant's name, this key text starts with "@@". The stored key must carry
        /// that prefix, so searching for the text without it finds no row.
        /// </summary>
        public const string cntSIMPLES_TRANSF_CRED_ICMS_ALIQ = "@@SIMPLES_TRANSF_CRED_ICMS_ALIQ";
        /// <summary>
        /// The last key in the region; new keys can be added anywhere in it, because lookups depend
        /// only on the text passed, not on the constant's position.
        /// </summary>
        public const string cntNFSE_PTOTTRIBSN_USAR_IBPT_LISTA = "NFSE_PTOTTRIBSN_USAR_IBPT_LISTA";

        #endregion Constantes
    }
}
