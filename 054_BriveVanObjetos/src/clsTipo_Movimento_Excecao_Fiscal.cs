/*
 * Stores and retrieves one rule that links a movement type to a fiscal exception, together with
 * the conditions under which the rule applies: destination state, three tri-state
 * recipient/product flags, branch, NCM, product origin and a fiscal differentiator. Salvar chooses
 * an insert or an update stored procedure from whether ID is blank, and turns each enum into a
 * short text code. Carregar runs a load procedure by ID, and _Carregar_Campos turns those codes
 * back into enums. Related objects are kept as key strings and are only built and loaded from the
 * database the first time their property is read.
 */
using System;

namespace BriveVan.Objetos
{
    public class clsTipo_Movimento_Excecao_Fiscal : ClasseBase
    {
        #region Declarações

        /// <summary>
        /// Text form of the row's GUID key; while blank, the record counts as unsaved and Salvar
        /// inserts it, otherwise Salvar updates the row with this key.
        /// </summary>
        private string myID = string.Empty;

        /// <summary>
        /// Key of the linked movement type as sent to and read from the database; the cached object
        /// below is rebuilt from it on demand.
        /// </summary>
        private string myMtex_moty_fkey = string.Empty;
        /// <summary>
        /// Cache for the Tipo_Movimento property; null means "not loaded yet", not "no link", as
        /// long as the key above is non-empty.
        /// </summary>
        private clsTipo_Movimento myTipo_Movimento = null;

        private string myMtex_hifs_fkey = string.Empty;
        private clsExcecao_Fiscal myExcecao_Fiscal = null;

        /// <summary>
        /// Default matches the fallback used when saving or loading an unrecognised value, so a new
        /// object and a bad database code both end up as Dentro_Estado.
        /// </summary>
        private eUF_Destino myUF_Destino = eUF_Destino.Dentro_Estado;

        /// <summary>
        /// Tri-state condition stored as "I", "S" or "N"; Indiferente ("I") is both the default and
        /// the fallback for any other code.
        /// </summary>
        private eAplicacao_Ex myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Indiferente;

        private eAplicacao_Ex myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Indiferente;

        private eAplicacao_Ex myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Indiferente;

        private string myMtex_filial = string.Empty;
        private clsFilial myFilial = null;

        private string myNCM = string.Empty;

        /// <summary>
        /// Origin key; like the branch key, empty means no origin, which Salvar writes as DBNull.
        /// </summary>
        private string myMtex_origem = string.Empty;
        private clsCST_ICMS_Origem myCST_ICMS_Origem = null;

        private string myDiferenciador_Fiscal = string.Empty;

        #endregion

        #region Propriedades

        /// <summary>
        /// Free text passed through unchanged as VarChar; a NULL column comes back as an empty
        /// string because DBNull.ToString returns "".
        /// </summary>
        public String Diferenciador_Fiscal
        {
            get { return myDiferenciador_Fiscal; }
            set { myDiferenciador_Fiscal = value; }
        }

        /// <summary>
        /// Must hold text that System.Guid.Parse accepts before an update or Carregar, or
        /// Guid.Parse throws FormatException before any procedure runs.
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        // origem
        public clsCST_ICMS_Origem CST_ICMS_Origem
        {
            // Loads the origin lazily: only when nothing is cached and a key is present, so an
            // empty key returns null without touching the database, and later reads return the
            // cached object.
            get
            {
                if (myCST_ICMS_Origem == null && myMtex_origem != string.Empty)
                {
                    // An already open connection is reused for the child load; otherwise the child
                    // gets its own connection built from the same connection string.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao);

                        myCST_ICMS_Origem.ID = myMtex_origem;
                        myCST_ICMS_Origem.Carregar();
                    }
                    else
                    {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);

                        myCST_ICMS_Origem.ID = myMtex_origem;
                        myCST_ICMS_Origem.Carregar();

                        // Only the connection opened for this child is closed; in the other branch
                        // the connection belongs to this object and is left as it was.
                        myCST_ICMS_Origem.Conexao.Fechar();
                    }
                }

                return myCST_ICMS_Origem;
            }
            set
            {
                // Keeps the key in step with the object so Salvar sends the new origin; assigning
                // null empties the key, which Salvar then writes as DBNull.
                myCST_ICMS_Origem = value;
                if (value != null)
                    myMtex_origem = myCST_ICMS_Origem.ID;
                else
                    myMtex_origem = string.Empty;
            }
        }

        // NCM
        public string NCM
        {
            // Sent to the database as VarChar exactly as held, so an unset NCM is saved as an
            // empty string rather than NULL.
            get { return myNCM; }
            set { myNCM = value; }
        }

        // filial
        public clsFilial Filial
        {
            // Same lazy-load pattern as CST_ICMS_Origem: built from myMtex_filial on the first
            // read, via the open connection or a temporary one that is closed afterwards.
            get
            {
                if (myFilial == null && myMtex_filial != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);

                        myFilial.ID = myMtex_filial;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);

                        myFilial.ID = myMtex_filial;
                        myFilial.Carregar();

                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }
            set
            {
                // Assigning a branch copies its ID into the key used by Salvar; assigning null
                // clears it so the branch column is saved as DBNull.
                myFilial = value;
                if (value != null)
                    myMtex_filial = myFilial.ID;
                else
                    myMtex_filial = string.Empty;
            }
        }

        public eAplicacao_Ex Aplicar_Se_Produto_Fabricado
        {
            get { return myAplicar_Se_Produto_Fabricado; }
            set { myAplicar_Se_Produto_Fabricado = value; }
        }

        public eAplicacao_Ex Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS
        {
            get { return myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS; }
            set { myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = value; }
        }

        public eAplicacao_Ex Aplicar_Se_Destinatario_Simples_Nacional
        {
            get { return myAplicar_Se_Destinatario_Simples_Nacional; }
            set { myAplicar_Se_Destinatario_Simples_Nacional = value; }
        }

        public eUF_Destino UF_Destino
        {
            get { return myUF_Destino; }
            set { myUF_Destino = value; }
        }

        // exceção fiscal
        public clsExcecao_Fiscal Excecao_Fiscal
        {
            // Lazy-loads the fiscal exception from myMtex_hifs_fkey by setting its ID and calling
            // Carregar, with the same connection handling as the other related objects.
            get
            {
                if (myExcecao_Fiscal == null && myMtex_hifs_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myExcecao_Fiscal = new clsExcecao_Fiscal(mySessao, myConexao);

                        myExcecao_Fiscal.ID = myMtex_hifs_fkey;
                        myExcecao_Fiscal.Carregar();
                    }
                    else
                    {
                        // With no open connection, the child is built from the connection string,
                        // loaded, and its own connection closed right after.
                        myExcecao_Fiscal = new clsExcecao_Fiscal(mySessao, myConexao.String_Conexao);

                        myExcecao_Fiscal.ID = myMtex_hifs_fkey;
                        myExcecao_Fiscal.Carregar();

                        myExcecao_Fiscal.Conexao.Fechar();
                    }
                }

                return myExcecao_Fiscal;
            }
            set
            {
                myExcecao_Fiscal = value;
                if (value != null)
                    myMtex_hifs_fkey = myExcecao_Fiscal.ID;
                else
                    myMtex_hifs_fkey = string.Empty;
            }
        }

        // Tipo Movimento
        public clsTipo_Movimento Tipo_Movimento
        {
            // Lazy-loads the movement type; unlike the other related objects, it is looked up by
            // Pkey, not by ID.
            get
            {
                if (myTipo_Movimento == null && myMtex_moty_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);

                        myTipo_Movimento.Pkey = myMtex_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);

                        myTipo_Movimento.Pkey = myMtex_moty_fkey;
                        myTipo_Movimento.Carregar();

                        myTipo_Movimento.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento;
            }
            set
            {
                // Copies the assigned object's Pkey into the key that Salvar sends as
                // @mtex_moty_fkey.
                myTipo_Movimento = value;
                if (value != null)
                    myMtex_moty_fkey = myTipo_Movimento.Pkey;
            }
        }

    #endregion

    #region "Construtores"

    /// <summary>
    /// Constructors differ only in how the base class gets its session and connection; the lazy
    /// getters later reuse that connection when it is open, or its connection string when it is
    /// not.
    /// </summary>
    public clsTipo_Movimento_Excecao_Fiscal(clsSessao objSessao)
        : base(objSessao)
    {
    }

    public clsTipo_Movimento_Excecao_Fiscal(clsSessao objSessao, string sString_Conexao)
        : base(objSessao, sString_Conexao)
    {
    }

    /// <summary>
    /// With a shared connection already open, the lazy getters load related objects on it instead
    /// of opening new ones.
    /// </summary>
    public clsTipo_Movimento_Excecao_Fiscal(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
        : base(objSessao, objConexao)
    {
    }

    #endregion

    #region Métodos

    /// <summary>
    /// Builds one stored-procedure call holding every field and runs it on this object's
    /// connection. Enums become codes through if/else chains, each ending in a default ("D" for UF,
    /// "I" for the flags). Branch and origin are tested through their properties, which may load
    /// them from the database first; a null result sends DBNull. NCM and the differentiator are
    /// sent as they are. After a successful insert, the new key is kept in myID.
    /// </summary>
    public void Salvar()
    {
        EVRANO.Stored_Procedure spSalvar;

        // Blank ID selects the insert procedure, which returns the new key; a non-blank ID selects
        // the update procedure keyed by @mtex_pkey.
        if (string.IsNullOrWhiteSpace(myID))
        {
            spSalvar = new EVRANO.Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Excecao_Fiscal_Salvar_Inserir");
            // Output return parameter that receives the uniqueidentifier generated by the insert;
            // it is read back into myID after execution.
            spSalvar.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.UniqueIdentifier);
        }
        else
        {
            spSalvar = new EVRANO.Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Excecao_Fiscal_Salvar_Atualizar");
            // Guid.Parse runs outside the try block, so a non-GUID ID raises FormatException
            // directly instead of passing through Traduzir_Erro.
            spSalvar.Adicionar_Parametro("@mtex_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myID), false);
        }

        // Both keys are sent as Char even when empty, so an unlinked movement type or exception is
        // written as an empty string, not NULL.
        spSalvar.Adicionar_Parametro("@mtex_moty_fkey", System.Data.SqlDbType.Char, myMtex_moty_fkey, false);
        spSalvar.Adicionar_Parametro("@mtex_hifs_fkey", System.Data.SqlDbType.Char, myMtex_hifs_fkey, false);
        // UF destino
        if (myUF_Destino == eUF_Destino.Sempre)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "S", false);
        else if (myUF_Destino == eUF_Destino.Dentro_Estado)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "D", false);
        else if (myUF_Destino == eUF_Destino.Fora_Estado)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "F", false);
        else if (myUF_Destino == eUF_Destino.AC_Acre)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "AC", false);
        else if (myUF_Destino == eUF_Destino.AL_Alagoas)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "AL", false);
        else if (myUF_Destino == eUF_Destino.AP_Amapa)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "AP", false);
        else if (myUF_Destino == eUF_Destino.AM_Amazonas)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "AM", false);
        else if (myUF_Destino == eUF_Destino.BA_Bahia)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "BA", false);
        else if (myUF_Destino == eUF_Destino.CE_Ceara)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "CE", false);
        else if (myUF_Destino == eUF_Destino.DF_Distrito_Federal)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "DF", false);
        else if (myUF_Destino == eUF_Destino.ES_Espirito_Santo)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "ES", false);
        else if (myUF_Destino == eUF_Destino.GO_Goias)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "GO", false);
        else if (myUF_Destino == eUF_Destino.MA_Maranhao)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "MA", false);
        else if (myUF_Destino == eUF_Destino.MT_Mato_Grosso)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "MT", false);
        else if (myUF_Destino == eUF_Destino.MS_Mato_Grosso_do_Sul)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "MS", false);
        else if (myUF_Destino == eUF_Destino.MG_Minas_Gerais)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "MG", false);
        else if (myUF_Destino == eUF_Destino.PA_Para)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "PA", false);
        else if (myUF_Destino == eUF_Destino.PB_Paraiba)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "PB", false);
        else if (myUF_Destino == eUF_Destino.PR_Parana)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "PR", false);
        else if (myUF_Destino == eUF_Destino.PE_Pernambuco)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "PE", false);
        else if (myUF_Destino == eUF_Destino.PI_Piaui)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "PI", false);
        else if (myUF_Destino == eUF_Destino.RJ_Rio_de_Janeiro)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "RJ", false);
        else if (myUF_Destino == eUF_Destino.RS_Rio_Grande_do_Sul)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "RS", false);
        else if (myUF_Destino == eUF_Destino.RN_Rio_Grande_do_Norte)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "RN", false);
        else if (myUF_Destino == eUF_Destino.RO_Rondonia)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "RO", false);
        else if (myUF_Destino == eUF_Destino.RR_Roraima)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "RR", false);
        else if (myUF_Destino == eUF_Destino.SC_Santa_Catarina)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "SC", false);
        else if (myUF_Destino == eUF_Destino.SE_Sergipe)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "SE", false);
        else if (myUF_Destino == eUF_Destino.SP_Sao_Paulo)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "SP", false);
        else if (myUF_Destino == eUF_Destino.TO_Tocantins)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "TO", false);
        else if (myUF_Destino == eUF_Destino.EX_Exterior)
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "EX", false);
        else
            spSalvar.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "D", false);
        // destinatario simples nacional
        if (myAplicar_Se_Destinatario_Simples_Nacional == eAplicacao_Ex.Indiferente)
            spSalvar.Adicionar_Parametro("@mtex_sn", System.Data.SqlDbType.Char, "I", false);
        else if (myAplicar_Se_Destinatario_Simples_Nacional == eAplicacao_Ex.Sim)
            spSalvar.Adicionar_Parametro("@mtex_sn", System.Data.SqlDbType.Char, "S", false);
        else if (myAplicar_Se_Destinatario_Simples_Nacional == eAplicacao_Ex.Nao)
            spSalvar.Adicionar_Parametro("@mtex_sn", System.Data.SqlDbType.Char, "N", false);
        else
            spSalvar.Adicionar_Parametro("@mtex_sn", System.Data.SqlDbType.Char, "I", false);
        // destinatario nao contribuinte
        if (myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS == eAplicacao_Ex.Indiferente)
            spSalvar.Adicionar_Parametro("@mtex_cf", System.Data.SqlDbType.Char, "I", false);
        else if (myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS == eAplicacao_Ex.Sim)
            spSalvar.Adicionar_Parametro("@mtex_cf", System.Data.SqlDbType.Char, "S", false);
        else if (myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS == eAplicacao_Ex.Nao)
            spSalvar.Adicionar_Parametro("@mtex_cf", System.Data.SqlDbType.Char, "N", false);
        else
            spSalvar.Adicionar_Parametro("@mtex_cf", System.Data.SqlDbType.Char, "I", false);
        // produto fabricado
        if (myAplicar_Se_Produto_Fabricado == eAplicacao_Ex.Indiferente)
            spSalvar.Adicionar_Parametro("@mtex_pf", System.Data.SqlDbType.Char, "I", false);
        else if (myAplicar_Se_Produto_Fabricado == eAplicacao_Ex.Sim)
            spSalvar.Adicionar_Parametro("@mtex_pf", System.Data.SqlDbType.Char, "S", false);
        else if (myAplicar_Se_Produto_Fabricado == eAplicacao_Ex.Nao)
            spSalvar.Adicionar_Parametro("@mtex_pf", System.Data.SqlDbType.Char, "N", false);
        else
            spSalvar.Adicionar_Parametro("@mtex_pf", System.Data.SqlDbType.Char, "I", false);
        // filial
        if (Filial == null)
            spSalvar.Adicionar_Parametro("@mtex_filial", System.Data.SqlDbType.Char, System.DBNull.Value, false);
        else
            spSalvar.Adicionar_Parametro("@mtex_filial", System.Data.SqlDbType.Char, myFilial.ID, false);
        // NCM produto
        spSalvar.Adicionar_Parametro("@mtex_ncm", System.Data.SqlDbType.VarChar, myNCM, false);
        // origem produto
        if (CST_ICMS_Origem == null)
            spSalvar.Adicionar_Parametro("@mtex_origem", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
        else
            spSalvar.Adicionar_Parametro("@mtex_origem", System.Data.SqlDbType.VarChar, myCST_ICMS_Origem.ID, false);
        // Diferenciador Fiscal
        spSalvar.Adicionar_Parametro("@mtex_diferenciador_fiscal", System.Data.SqlDbType.VarChar, myDiferenciador_Fiscal, false);
        
        // Any failure from the database is handed to Traduzir_Erro and its result is thrown, so
        // callers see the translated exception and myID stays blank after a failed insert.
        try
        {
            myConexao.Executar_Stored_Procedure(spSalvar);
        }
        catch (Exception exErro)
        {
            throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
        }

        // myID is still blank only on the insert path, so this test tells the two paths apart
        // again after execution; an update leaves myID as it was.
        if (string.IsNullOrWhiteSpace(myID))
        {
            // Stores the returned GUID as text and marks the object loaded, so a following Salvar
            // takes the update path with this key.
            myID = spSalvar.Retorno_Valor.ToString();
            myCarregado = true;
        }
    }

    /// <summary>
    /// Requires a non-blank ID, runs the load procedure with it as a GUID, and copies the first row
    /// into the fields. Returns true when a row was found; when none is found it returns false and
    /// leaves every field as it was before the call.
    /// </summary>
    public bool Carregar()
    {
        // verifica se o ID foi preenchido
        if (string.IsNullOrWhiteSpace(myID))
        {
            // A blank ID is reported as an unfilled "ID" field through the translated exception,
            // before any database call.
            throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
        }

        EVRANO.Stored_Procedure spCarregar_Pkey = new EVRANO.Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Excecao_Fiscal_Carregar_ID");
        // The ID is parsed as a GUID here too, so text such as "abc" throws FormatException before
        // the load runs.
        spCarregar_Pkey.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myID), false);

        try
        {
            // Fills spCarregar_Pkey.Retorno_DataSet, whose first table is read below; database
            // errors are translated and rethrown.
            myConexao.Carregar_Stored_Procedure(spCarregar_Pkey, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.BancoDados);
        }
        catch (System.Exception ex)
        {
            throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
        }

        // Fields are only overwritten when the first table has at least one row; any extra rows
        // are ignored by _Carregar_Campos.
        if (spCarregar_Pkey.Retorno_DataSet.Tables[0].Rows.Count > 0)
        {
            _Carregar_Campos(spCarregar_Pkey.Retorno_DataSet);
        }

        // The result is taken before the DataSet is disposed on the next line, since the count
        // cannot be read safely afterwards.
        bool bResultado = spCarregar_Pkey.Retorno_DataSet.Tables[0].Rows.Count > 0;

        spCarregar_Pkey.Retorno_DataSet.Dispose();
        spCarregar_Pkey = null;

        return bResultado;
    }


    /// <summary>
    /// Copies row 0 of table 0 into the fields, turning codes back into enums. NULL columns become
    /// "" through ToString, so a NULL mtex_filial leaves an empty key and Filial then returns null.
    /// Unknown codes fall back to Dentro_Estado or Indiferente.
    /// </summary>
    private void _Carregar_Campos(System.Data.DataSet dsQry)
    {
        // Marked as loaded before the copy, matching what Salvar does after an insert.
        myCarregado = true;

        // Overwrites the ID with the key stored in the row, so the object keeps the database's
        // text form of the GUID.
        myID = dsQry.Tables[0].Rows[0]["mtex_pkey"].ToString();

        myMtex_moty_fkey = dsQry.Tables[0].Rows[0]["mtex_moty_fkey"].ToString();
        // Clearing the cache is needed because the key may have changed; the getter then reloads
        // from the new key on next access.
        myTipo_Movimento = null; // força que cria um novo objeto quando o usuário tentar ver algum atributo dele

        // The fiscal exception key comes from column mtex_hifs_id, not from a column named like
        // the save parameter.
        myMtex_hifs_fkey = dsQry.Tables[0].Rows[0]["mtex_hifs_id"].ToString();
        myExcecao_Fiscal = null; // força que cria um novo objeto quando o usuário tentar ver algum atributo dele

        // UF destno
        if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "S")
            myUF_Destino = eUF_Destino.Sempre;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "D")
            myUF_Destino = eUF_Destino.Dentro_Estado;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "F")
            myUF_Destino = eUF_Destino.Fora_Estado;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "AC")
            myUF_Destino = eUF_Destino.AC_Acre;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "AL")
            myUF_Destino = eUF_Destino.AL_Alagoas;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "AP")
            myUF_Destino = eUF_Destino.AP_Amapa;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "AM")
            myUF_Destino = eUF_Destino.AM_Amazonas;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "BA")
            myUF_Destino = eUF_Destino.BA_Bahia;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "CE")
            myUF_Destino = eUF_Destino.CE_Ceara;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "DF")
            myUF_Destino = eUF_Destino.DF_Distrito_Federal;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "ES")
            myUF_Destino = eUF_Destino.ES_Espirito_Santo;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "GO")
            myUF_Destino = eUF_Destino.GO_Goias;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "MA")
            myUF_Destino = eUF_Destino.MA_Maranhao;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "MT")
            myUF_Destino = eUF_Destino.MT_Mato_Grosso;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "MS")
            myUF_Destino = eUF_Destino.MS_Mato_Grosso_do_Sul;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "MG")
            myUF_Destino = eUF_Destino.MG_Minas_Gerais;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PA")
            myUF_Destino = eUF_Destino.PA_Para;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PB")
            myUF_Destino = eUF_Destino.PB_Paraiba;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PR")
            myUF_Destino = eUF_Destino.PR_Parana;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PE")
            myUF_Destino = eUF_Destino.PE_Pernambuco;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PI")
            myUF_Destino = eUF_Destino.PI_Piaui;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RJ")
            myUF_Destino = eUF_Destino.RJ_Rio_de_Janeiro;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RN")
            myUF_Destino = eUF_Destino.RN_Rio_Grande_do_Norte;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RS")
            myUF_Destino = eUF_Destino.RS_Rio_Grande_do_Sul;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RO")
            myUF_Destino = eUF_Destino.RO_Rondonia;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RR")
            myUF_Destino = eUF_Destino.RR_Roraima;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "SC")
            myUF_Destino = eUF_Destino.SC_Santa_Catarina;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "SE")
            myUF_Destino = eUF_Destino.SE_Sergipe;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "TO")
            myUF_Destino = eUF_Destino.TO_Tocantins;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "SP")
            myUF_Destino = eUF_Destino.SP_Sao_Paulo;
        else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "EX")
            myUF_Destino = eUF_Destino.EX_Exterior;
        else
            myUF_Destino = eUF_Destino.Dentro_Estado;
        // destinatario simples nacional
        if (dsQry.Tables[0].Rows[0]["mtex_sn"].ToString() == "I")
            myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Indiferente;
        else if (dsQry.Tables[0].Rows[0]["mtex_sn"].ToString() == "S")
            myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Sim;
        else if (dsQry.Tables[0].Rows[0]["mtex_sn"].ToString() == "N")
            myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Nao;
        else
            myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Indiferente;

        // Same decoding as the Simples Nacional flag: "I", "S", "N" map to Indiferente, Sim, Nao,
        // and any other text, including "" from NULL, to Indiferente.
        if (dsQry.Tables[0].Rows[0]["mtex_cf"].ToString() == "I")
            myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Indiferente;
        else if (dsQry.Tables[0].Rows[0]["mtex_cf"].ToString() == "S")
            myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Sim;
        else if (dsQry.Tables[0].Rows[0]["mtex_cf"].ToString() == "N")
            myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Nao;
        else
            myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Indiferente;

        // Decodes the manufactured-product flag the same way; for example "N" yields Nao and a
        // blank value yields Indiferente.
        if (dsQry.Tables[0].Rows[0]["mtex_pf"].ToString() == "I")
            myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Indiferente;
        else if (dsQry.Tables[0].Rows[0]["mtex_pf"].ToString() == "S")
            myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Sim;
        else if (dsQry.Tables[0].Rows[0]["mtex_pf"].ToString() == "N")
            myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Nao;
        else
            myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Indiferente;

        // filial
        myMtex_filial = dsQry.Tables[0].Rows[0]["mtex_filial"].ToString();
        // Drops any cached branch so Filial is rebuilt from the key just read, or returns null
        // when that key is empty.
        myFilial = null;
        // NCM do produto
        myNCM = dsQry.Tables[0].Rows[0]["mtex_ncm"].ToString();
        // origem produto
        myMtex_origem = dsQry.Tables[0].Rows[0]["mtex_origem"].ToString();
        // Drops the cached origin for the same reason; the differentiator read next is kept as
        // plain text, with "" for NULL.
        myCST_ICMS_Origem = null;
        //diferenciador fiscal
        myDiferenciador_Fiscal = dsQry.Tables[0].Rows[0]["mtex_diferenciador_fiscal"].ToString();

    }

    #endregion Métodos

    #region Enumerados

    /// <summary>
    /// Lista os estados da federação + simples destino.
    /// </summary>
    public enum eUF_Destino
    {
        /// <summary>
        /// Simplesmente: Sempre
        /// </summary>
        Sempre,
        /// <summary>
        /// Dentro do Estado.
        /// </summary>
        Dentro_Estado,
        /// <summary>
        /// Fora do estado.
        /// </summary>
        Fora_Estado,
        /// <summary>
        /// Acre
        /// </summary>
        AC_Acre,
        /// <summary>
        /// Alagoas
        /// </summary>
        AL_Alagoas,
        /// <summary>
        /// Amapá
        /// </summary>
        AP_Amapa,
        /// <summary>
        /// Amazonas
        /// </summary>
        AM_Amazonas,
        /// <summary>
        /// Bahia
        /// </summary>
        BA_Bahia,
        /// <summary>
        /// Ceará
        /// </summary>
        CE_Ceara,
        /// <summary>
        /// Distrito Federal
        /// </summary>
        DF_Distrito_Federal,
        /// <summary>
        /// Espírito Santo
        /// </summary>
        ES_Espirito_Santo,
        /// <summary>
        /// Goiás
        /// </summary>
        GO_Goias,
        /// <summary>
        /// Maranhão
        /// </summary>
        MA_Maranhao,
        /// <summary>
        /// Mato Grosso
        /// </summary>
        MT_Mato_Grosso,
        /// <summary>
        /// Mato Grosso do Sul
        /// </summary>
        MS_Mato_Grosso_do_Sul,
        /// <summary>
        /// Minas Gerais
        /// </summary>
        MG_Minas_Gerais,
        /// <summary>
        /// Pará
        /// </summary>
        PA_Para,
        /// <summary>
        /// Paraíba
        /// </summary>
        PB_Paraiba,
        /// <summary>
        /// Paraná
        /// </summary>
        PR_Parana,
        /// <summary>
        /// Pernambuco
        /// </summary>
        PE_Pernambuco,
        /// <summary>
        /// Piauí
        /// </summary>
        PI_Piaui,
        /// <summary>
        /// Rio de Janeiro
        /// </summary>
        RJ_Rio_de_Janeiro,
        /// <summary>
        /// Rio Grande do Sul
        /// </summary>
        RS_Rio_Grande_do_Sul,
        /// <summary>
        /// Rio Grande do Norte
        /// </summary>
        RN_Rio_Grande_do_Norte,
        /// <summary>
        /// Rondônia
        /// </summary>
        RO_Rondonia,
        /// <summary>
        /// Roraima
        /// </summary>
        RR_Roraima,
        /// <summary>
        /// Santa Catarina
        /// </summary>
        SC_Santa_Catarina,
        /// <summary>
        /// Sergipe
        /// </summary>
        SE_Sergipe,
        /// <summary>
        /// São Paulo
        /// </summary>
        SP_Sao_Paulo,
        /// <summary>
        /// Tocantins
        /// </summary>
        TO_Tocantins,
        /// <summary>
        /// Exterior
        /// </summary>
        EX_Exterior
    }

    /// <summary>
    /// Quando a aplicação é Sim ou Não.
    /// </summary>
    public enum eAplicacao_Ex
    {
        /// <summary>
        /// Não importa.
        /// </summary>
        Indiferente,
        /// <summary>
        /// Sim.
        /// </summary>
        Sim,
        /// <summary>
        /// Não.
        /// </summary>
        Nao
    }

    #endregion
}
}
