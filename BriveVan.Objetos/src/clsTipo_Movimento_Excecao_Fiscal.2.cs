/*
 * Persists one rule that links a movement type to a fiscal exception, filtered by destination
 * state, three yes/no/either flags, branch, NCM, origin and a fiscal differentiator. Related
 * objects are held as string keys plus cached objects that the property getters load on first
 * access. Salvar inserts when ID is blank and updates otherwise, encoding the enums as letter
 * codes. Carregar needs ID set first; it runs the load procedure, and _Carregar_Campos decodes the
 * same codes back and clears the cached objects so they reload from the new keys.
 */
namespace BriveVan.Objetos
{

    /// <summary>
    /// Uses the session, connection and loaded flag inherited from ClasseBase. Every related object
    /// is reached through a key string, and every getter loads through that key.
    /// </summary>
    public class clsTipo_Movimento_Excecao_Fiscal : ClasseBase
    {

        #region "   Atributos"

        /// <summary>
        /// Primary key as a Guid string. Empty or whitespace means the row is not yet in the
        /// database, which sends Salvar down the insert path; any other value is parsed with new
        /// Guid, so it must be in a Guid format.
        /// </summary>
        private string myID = string.Empty;

        /// <summary>
        /// Movement type key, kept in step with myTipo_Movimento by the setter and used by the
        /// getter to load it; sent to the database even when empty.
        /// </summary>
        private string myMtex_moty_fkey = string.Empty;
        /// <summary>
        /// Cached movement type; null means not loaded yet, not "no movement type", as long as the
        /// key is non-empty.
        /// </summary>
        private clsTipo_Movimento myTipo_Movimento = null;
        private string myMtex_hifs_fkey = string.Empty;
        private clsExcecao_Fiscal myExcecao_Fiscal = null;
        /// <summary>
        /// Starts as Dentro_Estado, the same value used when an unknown code is read or an unmapped
        /// value is saved.
        /// </summary>
        private eUF_Destino myUF_Destino = eUF_Destino.Dentro_Estado;
        /// <summary>
        /// The three flags start as Indiferente, which is also the fallback for unknown codes in
        /// both directions.
        /// </summary>
        private eAplicacao_Ex myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Indiferente;
        private eAplicacao_Ex myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Indiferente;
        private eAplicacao_Ex myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Indiferente;
        /// <summary>
        /// Branch key; empty means no branch, and Salvar then writes a database null.
        /// </summary>
        private string myMtex_filial = string.Empty;
        private clsFilial myFilial = null;
        /// <summary>
        /// Stored and sent as given, with no format check here.
        /// </summary>
        private string myNCM = string.Empty;
        /// <summary>
        /// Origin key, same pattern as the branch: empty means none and is saved as a database
        /// null.
        /// </summary>
        private string myMtex_origem = string.Empty;
        private clsCST_ICMS_Origem myCST_ICMS_Origem = null;
        private string myDiferenciador_Fiscal = string.Empty;

        #endregion

        #region "   Propriedades"

        /// <summary>
        /// Free text saved and loaded as is.
        /// </summary>
        public string Diferenciador_Fiscal
        {
            get { return myDiferenciador_Fiscal; }
            set { myDiferenciador_Fiscal = value; }
        }

        /// <summary>
        /// Setting a non-empty ID makes the next Salvar an update and lets Carregar run; clearing
        /// it makes Salvar insert a new row.
        /// </summary>
        public string ID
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

        /// <summary>
        /// Lazy getter: with a key of, for example, "1" and no cached object, it builds a
        /// clsCST_ICMS_Origem with ID "1", loads it, caches it and returns it; later calls return
        /// the cache.
        /// </summary>
        public clsCST_ICMS_Origem CST_ICMS_Origem
        {
            get
            {
                // An empty key returns null with no database access.
                if (myCST_ICMS_Origem == null && myMtex_origem != string.Empty)
                {
                    // Reuses this object's connection while it is open, so the load runs on it;
                    // otherwise the new object opens its own from the connection string.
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
                        // Closes only the temporary connection made for this load, leaving this
                        // object's connection as it was.
                        myCST_ICMS_Origem.Conexao.Fechar();
                    }
                }
                return myCST_ICMS_Origem;
            }
            // Keeps the key in step with the object; null clears the key so Salvar sends a
            // database null for the origin.
            set
            {
                myCST_ICMS_Origem = value;
                if (value != null)
                    myMtex_origem = myCST_ICMS_Origem.ID;
                else
                    myMtex_origem = string.Empty;
            }
        }

        public string NCM
        {

            get
            {
                return myNCM;
            }
            set
            {
                myNCM = value;
            }
        }

        /// <summary>
        /// Lazy getter for the branch, built the same way as CST_ICMS_Origem: load once by key,
        /// then return the cache.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && myMtex_filial != string.Empty)
                {
                    // Open connection is shared; a closed one leads to a separate connection that
                    // is closed right after Carregar.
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
            // Assigning a branch copies its ID into the key; null empties the key.
            set
            {
                myFilial = value;
                if (value != null)
                    myMtex_filial = myFilial.ID;
                else
                    myMtex_filial = string.Empty;
            }
        }

        /// <summary>
        /// Each Aplicar_Se flag is a plain tri-state value with no loading; Salvar writes it as I,
        /// S or N.
        /// </summary>
        public eAplicacao_Ex Aplicar_Se_Produto_Fabricado
        {

            get
            {
                return myAplicar_Se_Produto_Fabricado;
            }
            set
            {
                myAplicar_Se_Produto_Fabricado = value;
            }
        }

        public eAplicacao_Ex Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS
        {

            get
            {
                return myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS;
            }
            set
            {
                myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = value;
            }
        }

        public eAplicacao_Ex Aplicar_Se_Destinatario_Simples_Nacional
        {

            get
            {
                return myAplicar_Se_Destinatario_Simples_Nacional;
            }
            set
            {
                myAplicar_Se_Destinatario_Simples_Nacional = value;
            }
        }

        /// <summary>
        /// Plain value; Salvar turns it into a one- or two-letter code.
        /// </summary>
        public eUF_Destino UF_Destino
        {

            get
            {
                return myUF_Destino;
            }
            set
            {
                myUF_Destino = value;
            }
        }

        /// <summary>
        /// Lazy getter for the fiscal exception, keyed by myMtex_hifs_fkey, with the same
        /// open-or-temporary connection choice.
        /// </summary>
        public clsExcecao_Fiscal Excecao_Fiscal
        {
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
                        myExcecao_Fiscal = new clsExcecao_Fiscal(mySessao, myConexao.String_Conexao);
                        myExcecao_Fiscal.ID = myMtex_hifs_fkey;
                        myExcecao_Fiscal.Carregar();
                        myExcecao_Fiscal.Conexao.Fechar();
                    }
                }
                return myExcecao_Fiscal;
            }
            // Null clears both the cached object and its key.
            set
            {
                myExcecao_Fiscal = value;
                if (value != null)
                    myMtex_hifs_fkey = myExcecao_Fiscal.ID;
                else
                    myMtex_hifs_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Lazy getter for the movement type; unlike the others it sets Pkey rather than ID before
        /// loading.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {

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
            // Assigning null clears only the cached object; myMtex_moty_fkey keeps its old value,
            // so the next get reloads that record and Salvar still sends that key.
            set
            {
                myTipo_Movimento = value;
                if (value != null)
                    myMtex_moty_fkey = myTipo_Movimento.Pkey;
            }
        }

        #endregion

        #region "   Construtores"

        /// <summary>
        /// Session only; the base class sets up the connection.
        /// </summary>
        public clsTipo_Movimento_Excecao_Fiscal(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// Builds the connection from a connection string.
        /// </summary>
        public clsTipo_Movimento_Excecao_Fiscal(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// Shares an existing connection, so lazy loads reuse it while it is open.
        /// </summary>
        public clsTipo_Movimento_Excecao_Fiscal(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region "   Subs"

        /// <summary>
        /// Writes the current fields through one stored procedure, chosen by whether ID is blank;
        /// every enum is sent as its code and empty related keys become database nulls.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;
            // Insert path registers @chave as a return parameter to receive the new key; update
            // path passes the current key as @mtex_pkey, and new Guid throws if myID is not in a
            // Guid format.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Excecao_Fiscal_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.UniqueIdentifier);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Excecao_Fiscal_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@mtex_pkey", System.Data.SqlDbType.UniqueIdentifier, new System.Guid(myID), false);
            }
            // Both keys go as Char even when empty, so an unset key is sent as an empty string,
            // not a null.
            objSP.Adicionar_Parametro("@mtex_moty_fkey", System.Data.SqlDbType.Char, myMtex_moty_fkey, false);
            objSP.Adicionar_Parametro("@mtex_hifs_fkey", System.Data.SqlDbType.Char, myMtex_hifs_fkey, false);
            // Sempre maps to S, Dentro_Estado to D, Fora_Estado to F, each state to its two-letter
            // code and EX_Exterior to EX; any other value is saved as D. This table must match the
            // decode in _Carregar_Campos or values change on a round trip.
            if (myUF_Destino == eUF_Destino.Sempre) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "S", false);
            else if (myUF_Destino == eUF_Destino.Dentro_Estado) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "D", false);
            else if (myUF_Destino == eUF_Destino.Fora_Estado) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "F", false);
            else if (myUF_Destino == eUF_Destino.AC_Acre) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "AC", false);
            else if (myUF_Destino == eUF_Destino.AL_Alagoas) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "AL", false);
            else if (myUF_Destino == eUF_Destino.AP_Amapa) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "AP", false);
            else if (myUF_Destino == eUF_Destino.AM_Amazonas) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "AM", false);
            else if (myUF_Destino == eUF_Destino.BA_Bahia) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "BA", false);
            else if (myUF_Destino == eUF_Destino.CE_Ceara) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "CE", false);
            else if (myUF_Destino == eUF_Destino.DF_Distrito_Federal) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "DF", false);
            else if (myUF_Destino == eUF_Destino.ES_Espirito_Santo) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "ES", false);
            else if (myUF_Destino == eUF_Destino.GO_Goias) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "GO", false);
            else if (myUF_Destino == eUF_Destino.MA_Maranhao) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "MA", false);
            else if (myUF_Destino == eUF_Destino.MT_Mato_Grosso) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "MT", false);
            else if (myUF_Destino == eUF_Destino.MS_Mato_Grosso_do_Sul) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "MS", false);
            else if (myUF_Destino == eUF_Destino.MG_Minas_Gerais) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "MG", false);
            else if (myUF_Destino == eUF_Destino.PA_Para) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "PA", false);
            else if (myUF_Destino == eUF_Destino.PB_Paraiba) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "PB", false);
            else if (myUF_Destino == eUF_Destino.PR_Parana) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "PR", false);
            else if (myUF_Destino == eUF_Destino.PE_Pernambuco) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "PE", false);
            else if (myUF_Destino == eUF_Destino.PI_Piaui) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "PI", false);
            else if (myUF_Destino == eUF_Destino.RJ_Rio_de_Janeiro) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "RJ", false);
            else if (myUF_Destino == eUF_Destino.RS_Rio_Grande_do_Sul) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "RS", false);
            else if (myUF_Destino == eUF_Destino.RN_Rio_Grande_do_Norte) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "RN", false);
            else if (myUF_Destino == eUF_Destino.RO_Rondonia) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "RO", false);
            else if (myUF_Destino == eUF_Destino.RR_Roraima) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "RR", false);
            else if (myUF_Destino == eUF_Destino.SC_Santa_Catarina) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "SC", false);
            else if (myUF_Destino == eUF_Destino.SE_Sergipe) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "SE", false);
            else if (myUF_Destino == eUF_Destino.SP_Sao_Paulo) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "SP", false);
            else if (myUF_Destino == eUF_Destino.TO_Tocantins) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "TO", false);
            else if (myUF_Destino == eUF_Destino.EX_Exterior) objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "EX", false);
            else objSP.Adicionar_Parametro("@mtex_uf", System.Data.SqlDbType.VarChar, "D", false);
            // Indiferente is I, Sim is S, Nao is N, and anything else is I; the same mapping
            // follows for @mtex_cf and @mtex_pf.
            if (myAplicar_Se_Destinatario_Simples_Nacional == eAplicacao_Ex.Indiferente) objSP.Adicionar_Parametro("@mtex_sn", System.Data.SqlDbType.Char, "I", false);
            else if (myAplicar_Se_Destinatario_Simples_Nacional == eAplicacao_Ex.Sim) objSP.Adicionar_Parametro("@mtex_sn", System.Data.SqlDbType.Char, "S", false);
            else if (myAplicar_Se_Destinatario_Simples_Nacional == eAplicacao_Ex.Nao) objSP.Adicionar_Parametro("@mtex_sn", System.Data.SqlDbType.Char, "N", false);
            else objSP.Adicionar_Parametro("@mtex_sn", System.Data.SqlDbType.Char, "I", false);
            if (myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS == eAplicacao_Ex.Indiferente) objSP.Adicionar_Parametro("@mtex_cf", System.Data.SqlDbType.Char, "I", false);
            else if (myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS == eAplicacao_Ex.Sim) objSP.Adicionar_Parametro("@mtex_cf", System.Data.SqlDbType.Char, "S", false);
            else if (myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS == eAplicacao_Ex.Nao) objSP.Adicionar_Parametro("@mtex_cf", System.Data.SqlDbType.Char, "N", false);
            else objSP.Adicionar_Parametro("@mtex_cf", System.Data.SqlDbType.Char, "I", false);
            if (myAplicar_Se_Produto_Fabricado == eAplicacao_Ex.Indiferente) objSP.Adicionar_Parametro("@mtex_pf", System.Data.SqlDbType.Char, "I", false);
            else if (myAplicar_Se_Produto_Fabricado == eAplicacao_Ex.Sim) objSP.Adicionar_Parametro("@mtex_pf", System.Data.SqlDbType.Char, "S", false);
            else if (myAplicar_Se_Produto_Fabricado == eAplicacao_Ex.Nao) objSP.Adicionar_Parametro("@mtex_pf", System.Data.SqlDbType.Char, "N", false);
            else objSP.Adicionar_Parametro("@mtex_pf", System.Data.SqlDbType.Char, "I", false);
            // Goes through the Filial getter, so a key with no cached object triggers a database
            // load here before saving; an empty key gives null and a database null.
            if (Filial == null) objSP.Adicionar_Parametro("@mtex_filial", System.Data.SqlDbType.Char, System.DBNull.Value, false);
            else objSP.Adicionar_Parametro("@mtex_filial", System.Data.SqlDbType.Char, myFilial.ID, false);
            objSP.Adicionar_Parametro("@mtex_ncm", System.Data.SqlDbType.VarChar, myNCM, false);
            // Same getter-driven check for the origin, which may also load it from the database.
            if (CST_ICMS_Origem == null) objSP.Adicionar_Parametro("@mtex_origem", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
            else objSP.Adicionar_Parametro("@mtex_origem", System.Data.SqlDbType.VarChar, myCST_ICMS_Origem.ID, false);
            objSP.Adicionar_Parametro("@mtex_diferenciador_fiscal", System.Data.SqlDbType.VarChar, myDiferenciador_Fiscal, false);
            // Any failure is passed through Traduzir_Erro and rethrown, leaving myID unchanged.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Only after an insert: the returned key becomes myID, so the next Salvar on this
            // object updates that row instead of inserting again.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row with this ID exists and its fields were copied in, and false
        /// when no row came back, leaving every field as it was.
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Excecao_Fiscal_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, new System.Guid(myID), false);
            try
            {
                // Asks for a DataSet; the code below reads only its first table.
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Guards _Carregar_Campos, which reads row 0 without checking.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool ret = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // Disposes the returned DataSet once the result and row count have been taken.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return ret;
        }

        #endregion

        #region "   Funções"

        /// <summary>
        /// Copies row 0 of the first table into the fields; the caller must make sure that row
        /// exists.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Set first, so the object counts as loaded once decoding starts.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["mtex_pkey"].ToString();

            // Each key is replaced and its cached object nulled, so the getters reload from the
            // new key instead of returning an object from a previous load.
            myMtex_moty_fkey = dsQry.Tables[0].Rows[0]["mtex_moty_fkey"].ToString();
            myTipo_Movimento = null;
            // The column is mtex_hifs_id, while Salvar sends the same value as @mtex_hifs_fkey.
            myMtex_hifs_fkey = dsQry.Tables[0].Rows[0]["mtex_hifs_id"].ToString();
            myExcecao_Fiscal = null;
            // Reverse of the save table: S, D and F give Sempre, Dentro_Estado and Fora_Estado,
            // two-letter codes give the states, EX gives Exterior; an empty, null or unknown code
            // becomes Dentro_Estado.
            if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "S") myUF_Destino = eUF_Destino.Sempre;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "D") myUF_Destino = eUF_Destino.Dentro_Estado;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "F") myUF_Destino = eUF_Destino.Fora_Estado;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "AC") myUF_Destino = eUF_Destino.AC_Acre;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "AL") myUF_Destino = eUF_Destino.AL_Alagoas;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "AP") myUF_Destino = eUF_Destino.AP_Amapa;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "AM") myUF_Destino = eUF_Destino.AM_Amazonas;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "BA") myUF_Destino = eUF_Destino.BA_Bahia;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "CE") myUF_Destino = eUF_Destino.CE_Ceara;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "DF") myUF_Destino = eUF_Destino.DF_Distrito_Federal;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "ES") myUF_Destino = eUF_Destino.ES_Espirito_Santo;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "GO") myUF_Destino = eUF_Destino.GO_Goias;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "MA") myUF_Destino = eUF_Destino.MA_Maranhao;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "MT") myUF_Destino = eUF_Destino.MT_Mato_Grosso;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "MS") myUF_Destino = eUF_Destino.MS_Mato_Grosso_do_Sul;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "MG") myUF_Destino = eUF_Destino.MG_Minas_Gerais;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PA") myUF_Destino = eUF_Destino.PA_Para;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PB") myUF_Destino = eUF_Destino.PB_Paraiba;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PR") myUF_Destino = eUF_Destino.PR_Parana;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PE") myUF_Destino = eUF_Destino.PE_Pernambuco;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PI") myUF_Destino = eUF_Destino.PI_Piaui;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RJ") myUF_Destino = eUF_Destino.RJ_Rio_de_Janeiro;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RN") myUF_Destino = eUF_Destino.RN_Rio_Grande_do_Norte;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RS") myUF_Destino = eUF_Destino.RS_Rio_Grande_do_Sul;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RO") myUF_Destino = eUF_Destino.RO_Rondonia;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RR") myUF_Destino = eUF_Destino.RR_Roraima;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "SC") myUF_Destino = eUF_Destino.SC_Santa_Catarina;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "SE") myUF_Destino = eUF_Destino.SE_Sergipe;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "TO") myUF_Destino = eUF_Destino.TO_Tocantins;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "SP") myUF_Destino = eUF_Destino.SP_Sao_Paulo;
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "EX") myUF_Destino = eUF_Destino.EX_Exterior;
            else myUF_Destino = eUF_Destino.Dentro_Estado;
            // I, S and N map back to Indiferente, Sim and Nao; anything else, including a null
            // column, becomes Indiferente, and the next two flags follow the same rule.
            if (dsQry.Tables[0].Rows[0]["mtex_sn"].ToString() == "I") myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Indiferente;
            else if (dsQry.Tables[0].Rows[0]["mtex_sn"].ToString() == "S") myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Sim;
            else if (dsQry.Tables[0].Rows[0]["mtex_sn"].ToString() == "N") myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Nao;
            else myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Indiferente;
            if (dsQry.Tables[0].Rows[0]["mtex_cf"].ToString() == "I") myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Indiferente;
            else if (dsQry.Tables[0].Rows[0]["mtex_cf"].ToString() == "S") myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Sim;
            else if (dsQry.Tables[0].Rows[0]["mtex_cf"].ToString() == "N") myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Nao;
            else myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Indiferente;
            if (dsQry.Tables[0].Rows[0]["mtex_pf"].ToString() == "I") myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Indiferente;
            else if (dsQry.Tables[0].Rows[0]["mtex_pf"].ToString() == "S") myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Sim;
            else if (dsQry.Tables[0].Rows[0]["mtex_pf"].ToString() == "N") myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Nao;
            else myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Indiferente;
            // A database null turns into an empty string through ToString, so a row without a
            // branch leaves Filial returning null.
            myMtex_filial = dsQry.Tables[0].Rows[0]["mtex_filial"].ToString();
            myFilial = null;
            myNCM = dsQry.Tables[0].Rows[0]["mtex_ncm"].ToString();
            // Same null-to-empty rule for the origin key, so CST_ICMS_Origem then returns null
            // without a query.
            myMtex_origem = dsQry.Tables[0].Rows[0]["mtex_origem"].ToString();
            myCST_ICMS_Origem = null;
            // Null becomes an empty string, the same as the field default.
            myDiferenciador_Fiscal = dsQry.Tables[0].Rows[0]["mtex_diferenciador_fiscal"].ToString();
        }

        #endregion

        #region "   Enumeradores"

        /// <summary>
        /// Tri-state condition: apply only when true, only when false, or either way; only the
        /// letters I, S and N are stored, never the integer value.
        /// </summary>
        public enum eAplicacao_Ex
        {
            Indiferente,
            Sim,
            Nao
        }

        /// <summary>
        /// Only the codes built in Salvar are stored, not the integer values, so adding a member
        /// needs a new branch in both the save and the load tables or it is saved as D and reads
        /// back as Dentro_Estado.
        /// </summary>
        public enum eUF_Destino
        {
            Sempre,
            Dentro_Estado,
            Fora_Estado,
            AC_Acre,
            AL_Alagoas,
            AP_Amapa,
            AM_Amazonas,
            BA_Bahia,
            CE_Ceara,
            DF_Distrito_Federal,
            ES_Espirito_Santo,
            GO_Goias,
            MA_Maranhao,
            MT_Mato_Grosso,
            MS_Mato_Grosso_do_Sul,
            MG_Minas_Gerais,
            PA_Para,
            PB_Paraiba,
            PR_Parana,
            PE_Pernambuco,
            PI_Piaui,
            RJ_Rio_de_Janeiro,
            RS_Rio_Grande_do_Sul,
            RN_Rio_Grande_do_Norte,
            RO_Rondonia,
            RR_Roraima,
            SC_Santa_Catarina,
            SE_Sergipe,
            SP_Sao_Paulo,
            TO_Tocantins,
            EX_Exterior
        }
        #endregion
    }
}
