/*
 * Maps a manufacturing route to an object and loads, saves, deletes, duplicates and revises it
 * through stored procedures on the connection held by ClasseBase. Carregar or Carregar_Por_Nome
 * fetch a data set whose first table holds the route row and whose optional second table holds the
 * custom fields. _Carregar_Campos copies both into fields and then calls _Carregar_Itens to build
 * the item list. Linked revisions and sessions are kept as ID strings and only become objects when
 * first read. Salvar writes the main row and the extension row in one transaction, Duplicar and
 * Revisar build on Salvar, and two static helpers read the custom-field dictionary and the routes
 * tied to a product.
 */
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The connection, session, user and loaded flag used below (myConexao, mySessao, myUsuario,
    /// myCarregado) are not declared in this class, so they come from ClasseBase; every database
    /// call goes through myConexao.
    /// </summary>
    public class clsRota_Fabricacao : ClasseBase
    {
        private string myNome;
        /// <summary>
        /// Lazily builds the next revision from myRotaf_revisao_proxima_rotaf_id and caches it in
        /// myRevisao_Proxima, so only the first read hits the database.
        /// </summary>
        public clsRota_Fabricacao Revisao_Proxima
        {
            get
            {
                // An empty ID means there is no next revision, and the getter returns null. A NULL
                // column also ends up here, because DBNull.ToString() yields an empty string in
                // _Carregar_Campos. If Carregar finds no row, the empty object is still cached and
                // returned.
                if (myRevisao_Proxima == null && myRotaf_revisao_proxima_rotaf_id != string.Empty)
                {
                    // When this object's connection is already open, the child shares it, so the
                    // load joins whatever transaction is running on it.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRevisao_Proxima = new clsRota_Fabricacao(mySessao, myConexao);
                        myRevisao_Proxima.ID = myRotaf_revisao_proxima_rotaf_id;
                        myRevisao_Proxima.Carregar();
                    }
                    else
                    {
                        // Otherwise the child gets its own connection built from the connection
                        // string, and that connection is closed right after loading. Later lazy
                        // reads on the child therefore also take this branch.
                        myRevisao_Proxima = new clsRota_Fabricacao(mySessao, myConexao.String_Conexao);
                        myRevisao_Proxima.ID = myRotaf_revisao_proxima_rotaf_id;
                        myRevisao_Proxima.Carregar();
                        myRevisao_Proxima.Conexao.Fechar();
                    }
                }
                return myRevisao_Proxima;
            }
        }
        /// <summary>
        /// Same lazy, cached load as Revisao_Proxima, driven by myRotaf_revisao_anterior_rotaf_id.
        /// </summary>
        public clsRota_Fabricacao Revisao_Anterior
        {
            get
            {
                if (myRevisao_Anterior == null && myRotaf_revisao_anterior_rotaf_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRevisao_Anterior = new clsRota_Fabricacao(mySessao, myConexao);
                        myRevisao_Anterior.ID = myRotaf_revisao_anterior_rotaf_id;
                        myRevisao_Anterior.Carregar();
                    }
                    else
                    {
                        myRevisao_Anterior = new clsRota_Fabricacao(mySessao, myConexao.String_Conexao);
                        myRevisao_Anterior.ID = myRotaf_revisao_anterior_rotaf_id;
                        myRevisao_Anterior.Carregar();
                        myRevisao_Anterior.Conexao.Fechar();
                    }
                }
                return myRevisao_Anterior;
            }
        }
        /// <summary>
        /// Set from the row by _Carregar_Campos, but Salvar never sends it to the database; the
        /// revision number changes only through the revision stored procedures.
        /// </summary>
        public int Revisao_Numero
        {
            get { return myRevisao_Numero; }
            set { myRevisao_Numero = value; }
        }
        public String Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }
        /// <summary>
        /// Lazily loads the session that last altered the route, using the same open-or-new
        /// connection rule as the revision properties but building a clsSessao with myUsuario.
        /// </summary>
        public clsSessao Alteracao_Sessao
        {
            get
            {
                // The cache is cleared by _Carregar_Campos, so a reload discards any session built
                // from the previous row.
                if (myAlteracao_Sessao == null && myRotaf_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlteracao_Sessao = new clsSessao(myUsuario, myConexao);
                        myAlteracao_Sessao.ID = myRotaf_alteracao_sessa_id;
                        myAlteracao_Sessao.Carregar();
                    }
                    else
                    {
                        myAlteracao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myAlteracao_Sessao.ID = myRotaf_alteracao_sessa_id;
                        myAlteracao_Sessao.Carregar();
                        myAlteracao_Sessao.Conexao.Fechar();
                    }
                }
                return myAlteracao_Sessao;
            }
        }
        public DateTime Data_Alteracao
        {
            get { return myData_Alteracao; }
            set { myData_Alteracao = value; }
        }
        /// <summary>
        /// Lazily loads the session that created the route, in the same way as Alteracao_Sessao.
        /// </summary>
        public clsSessao Criacao_Sessao
        {
            get
            {
                if (myCriacao_Sessao == null && myRotaf_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCriacao_Sessao = new clsSessao(myUsuario, myConexao);
                        myCriacao_Sessao.ID = myRotaf_criacao_sessa_id;
                        myCriacao_Sessao.Carregar();
                    }
                    else
                    {
                        myCriacao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myCriacao_Sessao.ID = myRotaf_criacao_sessa_id;
                        myCriacao_Sessao.Carregar();
                        myCriacao_Sessao.Conexao.Fechar();
                    }
                }
                return myCriacao_Sessao;
            }
        }
        /// <summary>
        /// Read-only, because the creation date comes only from the loaded row; it stays
        /// DateTime.MinValue until a load succeeds.
        /// </summary>
        public DateTime Data_Criacao
        {
            get { return myData_Criacao; }
        }
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }


        /// <summary>
        /// Exposes the live list. _Carregar_Itens swaps in a new list on every load, so a reference
        /// taken before a reload keeps pointing at the old items.
        /// </summary>
        public List<clsRota_Fabricacao_Item> Itens
        {
            get { return myItens; }
        }
        /// <summary>
        /// An empty string, not null, is what marks "no ID" here and in the foreign-key fields
        /// below; Salvar, Carregar and the other checks use IsNullOrWhiteSpace on it.
        /// </summary>
        string myID                                                                                                   = string.Empty;
        DateTime myData_Criacao                                                                                       = DateTime.MinValue;
        /// <summary>
        /// Foreign-key strings copied from the row; each pairs with the cached object declared
        /// after it, which the lazy getters fill and _Carregar_Campos resets to null.
        /// </summary>
        string myRotaf_criacao_sessa_id                                                                               = string.Empty;
        clsSessao myCriacao_Sessao                                                                                    = null;
        DateTime myData_Alteracao                                                                                     = DateTime.MinValue;
        string myRotaf_alteracao_sessa_id                                                                             = string.Empty;
        clsSessao myAlteracao_Sessao                                                                                  = null;
        string myObservacoes                                                                                          = string.Empty;
        int myRevisao_Numero                                                                                          = 0;
        /// <summary>
        /// Previous and next revision IDs form a doubly linked chain of revisions; Revisar refuses
        /// to act when the next ID is already set.
        /// </summary>
        string myRotaf_revisao_anterior_rotaf_id                                                                      = string.Empty;
        clsRota_Fabricacao myRevisao_Anterior                                                                         = null;
        string myRotaf_revisao_proxima_rotaf_id                                                                       = string.Empty;
        clsRota_Fabricacao myRevisao_Proxima                                                                          = null;
        /// <summary>
        /// Starts empty, so a route that was never loaded reports no items rather than null.
        /// </summary>
        List<clsRota_Fabricacao_Item> myItens                                                                         = new List<clsRota_Fabricacao_Item>();
        string myGrupo = string.Empty;
        public string Grupo
        {
            get => myGrupo;
            set => myGrupo = value;
        }
        /// <summary>
        /// Public field replaced with a fresh instance on every load, so custom values from an
        /// earlier row never carry over.
        /// </summary>
        public clsRota_Fabricacao_Dicionario_Personalizado Dicionario_Personalizado                                   = new clsRota_Fabricacao_Dicionario_Personalizado();
        /// <summary>
        /// Each constructor only forwards to ClasseBase. The one taking a connection object is used
        /// for children that must share an open connection and its transaction.
        /// </summary>
        public  clsRota_Fabricacao(clsSessao objSessao) : base(objSessao)                                             { }

        public clsRota_Fabricacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsRota_Fabricacao(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        /// <summary>
        /// Inserts when myID is blank and updates otherwise. The main row and the extension row are
        /// written together inside one transaction on myConexao.
        /// </summary>
        public void Salvar()
        {
            EVRANO.Stored_Procedure Stored_Proc;

            // Insert path: the new key comes back through the @chave return parameter, and the
            // current session is recorded as the creator.
            if (string.IsNullOrWhiteSpace(myID))
            {
                Stored_Proc = new EVRANO.Stored_Procedure("sp_clsRota_Fabricacao_Salvar_Inserir");
                Stored_Proc.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                Stored_Proc.Adicionar_Parametro("@rotaf_criacao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
            }
            else
            {
                Stored_Proc = new EVRANO.Stored_Procedure("sp_clsRota_Fabricacao_Salvar_Atualizar");
                // Update path: the existing ID picks the row, and the current session is recorded
                // as the last modifier; the creation session is not sent.
                Stored_Proc.Adicionar_Parametro("@rotaf_id", System.Data.SqlDbType.Int, myID, false);
                Stored_Proc.Adicionar_Parametro("@rotaf_alteracao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
            }

            // These three fields are sent the same way on both paths; the revision fields are left
            // untouched.
            Stored_Proc.Adicionar_Parametro("@rotaf_nome", System.Data.SqlDbType.VarChar, myNome, false);
            Stored_Proc.Adicionar_Parametro("@rotaf_grupo", System.Data.SqlDbType.VarChar, myGrupo, false);
            Stored_Proc.Adicionar_Parametro("@rotaf_observacoes", System.Data.SqlDbType.VarChar, myObservacoes, false);

            try
            {
                // Everything after this runs inside the transaction, so a failure in the extension
                // write also undoes the main insert or update.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(Stored_Proc);

                if (string.IsNullOrWhiteSpace(myID))
                {
                    // Only an insert sets myID, taken from the return value. The extension
                    // procedure below needs it, so this step must stay before that one.
                    myID = Stored_Proc.Retorno_Valor.ToString();
                }

                // salvar extensão
                Stored_Proc                            = new EVRANO.Stored_Procedure("sp_clsRota_Fabricacao_Salvar_Extensao");
                // The extension row is keyed by the route ID and written on every save, for new
                // and existing routes alike.
                Stored_Proc.Adicionar_Parametro("@rfext_rotaf_id", System.Data.SqlDbType.Int, myID, false);
                Stored_Proc.Adicionar_Parametro("@rfext_varchar_01", System.Data.SqlDbType.VarChar, Dicionario_Personalizado.Campo_Varchar_01, false);
                Stored_Proc.Adicionar_Parametro("@rfext_varchar_02", System.Data.SqlDbType.VarChar, Dicionario_Personalizado.Campo_Varchar_02, false);
                Stored_Proc.Adicionar_Parametro("@rfext_varchar_03", System.Data.SqlDbType.VarChar, Dicionario_Personalizado.Campo_Varchar_03, false);
                Stored_Proc.Adicionar_Parametro("@rfext_varchar_04", System.Data.SqlDbType.VarChar, Dicionario_Personalizado.Campo_Varchar_04, false);

                // DateTime.MinValue is the "not set" marker for the custom dates and is stored as
                // NULL. For example, a Campo_Datetime_01 left at its default is sent as
                // DBNull.Value rather than the year 0001.
                if (Dicionario_Personalizado.Campo_Datetime_01 != DateTime.MinValue)
                    Stored_Proc.Adicionar_Parametro("@rfext_datetime_01", System.Data.SqlDbType.DateTime, Dicionario_Personalizado.Campo_Datetime_01, false);
                else
                    Stored_Proc.Adicionar_Parametro("@rfext_datetime_01", System.Data.SqlDbType.DateTime, DBNull.Value, false);

                if (Dicionario_Personalizado.Campo_Datetime_02 != DateTime.MinValue)
                    Stored_Proc.Adicionar_Parametro("@rfext_datetime_02", System.Data.SqlDbType.DateTime, Dicionario_Personalizado.Campo_Datetime_02, false);
                else
                    Stored_Proc.Adicionar_Parametro("@rfext_datetime_02", System.Data.SqlDbType.DateTime, DBNull.Value, false);

                if (Dicionario_Personalizado.Campo_Datetime_03 != DateTime.MinValue)
                    Stored_Proc.Adicionar_Parametro("@rfext_datetime_03", System.Data.SqlDbType.DateTime, Dicionario_Personalizado.Campo_Datetime_03, false);
                else
                    Stored_Proc.Adicionar_Parametro("@rfext_datetime_03", System.Data.SqlDbType.DateTime, DBNull.Value, false);

                if (Dicionario_Personalizado.Campo_Datetime_04 != DateTime.MinValue)
                    Stored_Proc.Adicionar_Parametro("@rfext_datetime_04", System.Data.SqlDbType.DateTime, Dicionario_Personalizado.Campo_Datetime_04, false);
                else
                    Stored_Proc.Adicionar_Parametro("@rfext_datetime_04", System.Data.SqlDbType.DateTime, DBNull.Value, false);
                // Numeric custom fields have no such marker: an unset value goes to the database
                // as 0.
                Stored_Proc.Adicionar_Parametro("@rfext_numeric_01", System.Data.SqlDbType.Decimal, Dicionario_Personalizado.Campo_Numeric_01, false);
                Stored_Proc.Adicionar_Parametro("@rfext_numeric_02", System.Data.SqlDbType.Decimal, Dicionario_Personalizado.Campo_Numeric_02, false);
                Stored_Proc.Adicionar_Parametro("@rfext_numeric_03", System.Data.SqlDbType.Decimal, Dicionario_Personalizado.Campo_Numeric_03, false);
                Stored_Proc.Adicionar_Parametro("@rfext_numeric_04", System.Data.SqlDbType.Decimal, Dicionario_Personalizado.Campo_Numeric_04, false);

                myConexao.Executar_Stored_Procedure(Stored_Proc);
                // Commit happens only after both procedures succeed; any exception from either one
                // reaches the catch.
                myConexao.Transacao_Commit(false);

            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back and the exception is rethrown after
                // passing through Erros.Traduzir_Erro, so callers see the translated error.
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(ex);
            }

            // Reached only after a successful commit, so a failed save leaves the loaded flag as
            // it was.
            myCarregado = true;
        }



        /// <summary>
        /// Loads the route by myID and reports whether a row was found. It throws when the ID is
        /// blank, and it leaves all fields unchanged when no row matches.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Stored_Proc = new EVRANO.Stored_Procedure("sp_clsRota_Fabricacao_Carregar_ID");
            Stored_Proc.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                // The procedure fills Retorno_DataSet with every table it returns;
                // _Carregar_Campos reads the first as the route and the second, when present, as
                // the extension.
                myConexao.Carregar_Stored_Procedure(Stored_Proc, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.TABELAS);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is used, and _Carregar_Campos also loads the items, so a
            // successful call makes one further procedure call per item.
            if (Stored_Proc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Stored_Proc.Retorno_DataSet);
            }


            // The result is worked out before the data set is disposed, because the row count
            // can't be read afterwards.
            bool bRetorno = Stored_Proc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            Stored_Proc.Retorno_DataSet.Dispose();
            Stored_Proc = null;

            return bRetorno;
        }


        /// <summary>
        /// Same flow as Carregar, but the key is myNome. When several routes share a name, only the
        /// first returned row is loaded.
        /// </summary>
        public bool Carregar_Por_Nome() // Carregar por nome
        {
            if (string.IsNullOrWhiteSpace(myNome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Stored_Proc = new EVRANO.Stored_Procedure("sp_clsRota_Fabricacao_Carregar_Por_Nome");
            // The name is passed as VarChar; how it matches rows is decided by the procedure.
            Stored_Proc.Adicionar_Parametro("@rotaf_nome", System.Data.SqlDbType.VarChar, myNome, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(Stored_Proc, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.TABELAS);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (Stored_Proc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Stored_Proc.Retorno_DataSet);
            }


            bool bRetorno = Stored_Proc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            Stored_Proc.Retorno_DataSet.Dispose();
            Stored_Proc = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies row 0 of the first table into the fields, rebuilds the custom fields from the
        /// second table, then reloads the items. Callers must make sure the first table has at
        /// least one row.
        /// </summary>
        void _Carregar_Campos(DataSet dsQry)
        {
            // Set before the copying, so the flag is already true if a conversion below throws.
            myCarregado = true;

            // ToString on a DBNull column gives an empty string, which is how a NULL foreign key
            // ends up as "no link" for the lazy getters.
            myID = dsQry.Tables[0].Rows[0]["rotaf_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["rotaf_nome"].ToString();
            myGrupo = dsQry.Tables[0].Rows[0]["rotaf_grupo"].ToString(); 
            // Convert.ToDateTime throws on DBNull, so both audit dates must be non-null in the
            // row.
            myData_Criacao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rotaf_criacao_data"]);
            myRotaf_criacao_sessa_id = dsQry.Tables[0].Rows[0]["rotaf_criacao_sessa_id"].ToString();
            myCriacao_Sessao = null;
            myData_Alteracao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rotaf_alteracao_data"]);
            myRotaf_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["rotaf_alteracao_sessa_id"].ToString();
            myAlteracao_Sessao = null;
            myObservacoes = dsQry.Tables[0].Rows[0]["rotaf_observacoes"].ToString();
            // Convert.ToInt16 throws an OverflowException for values outside -32768 to 32767, even
            // though the field is an int.
            myRevisao_Numero = System.Convert.ToInt16(dsQry.Tables[0].Rows[0]["rotaf_revisao_numero"]);
            // Each cached object is reset right after its ID changes, so the lazy getters rebuild
            // it from the new row.
            myRotaf_revisao_anterior_rotaf_id = dsQry.Tables[0].Rows[0]["rotaf_revisao_anterior_rotaf_id"].ToString();
            myRevisao_Anterior = null;
            myRotaf_revisao_proxima_rotaf_id = dsQry.Tables[0].Rows[0]["rotaf_revisao_proxima_rotaf_id"].ToString();
            myRevisao_Proxima = null;

            // Replacing the dictionary first means a route without an extension row ends up with
            // all defaults rather than values left over from an earlier load.
            Dicionario_Personalizado         = new clsRota_Fabricacao_Dicionario_Personalizado();

            // The extension table is optional, and so is its row; in either case the defaults
            // remain.
            if (dsQry.Tables.Count > 1)
            {
                if (dsQry.Tables[1].Rows.Count > 0)
                {
	                DataRow dr = dsQry.Tables[1].Rows[0];

	                Dicionario_Personalizado.Campo_Varchar_01 = dr["rfext_varchar_01"].ToString();
					Dicionario_Personalizado.Campo_Varchar_02 = dr["rfext_varchar_02"].ToString();
					Dicionario_Personalizado.Campo_Varchar_03 = dr["rfext_varchar_03"].ToString();
					Dicionario_Personalizado.Campo_Varchar_04 = dr["rfext_varchar_04"].ToString();

					// NULL dates are skipped and stay at DateTime.MinValue, which Salvar writes
					// back as NULL, so they round-trip unchanged.
					if (!dr["rfext_datetime_01"].Equals(System.DBNull.Value))
						Dicionario_Personalizado.Campo_Datetime_01 = System.Convert.ToDateTime(dr["rfext_datetime_01"]);

					if (!dr["rfext_datetime_02"].Equals(System.DBNull.Value))
						Dicionario_Personalizado.Campo_Datetime_02 = System.Convert.ToDateTime(dr["rfext_datetime_02"]);

					if (!dr["rfext_datetime_03"].Equals(System.DBNull.Value))
						Dicionario_Personalizado.Campo_Datetime_03 = System.Convert.ToDateTime(dr["rfext_datetime_03"]);

					if (!dr["rfext_datetime_04"].Equals(System.DBNull.Value))
						Dicionario_Personalizado.Campo_Datetime_04 = System.Convert.ToDateTime(dr["rfext_datetime_04"]);

					// NULL numerics are skipped and stay 0. Saving again writes 0, so a NULL in
					// the database becomes 0 after one load and save.
					if (!dr["rfext_numeric_01"].Equals(System.DBNull.Value))
						Dicionario_Personalizado.Campo_Numeric_01 = System.Convert.ToDouble(dr["rfext_numeric_01"]);

					if (!dr["rfext_numeric_02"].Equals(System.DBNull.Value))
						Dicionario_Personalizado.Campo_Numeric_02 = System.Convert.ToDouble(dr["rfext_numeric_02"]);

					if (!dr["rfext_numeric_03"].Equals(System.DBNull.Value))
						Dicionario_Personalizado.Campo_Numeric_03 = System.Convert.ToDouble(dr["rfext_numeric_03"]);

					if (!dr["rfext_numeric_04"].Equals(System.DBNull.Value))
						Dicionario_Personalizado.Campo_Numeric_04 = System.Convert.ToDouble(dr["rfext_numeric_04"]);
                }
            }

            // Runs last because it needs the myID just copied from the row.
            _Carregar_Itens();
        }

        /// <summary>
        /// Rebuilds Itens from the item IDs of this route, loading each item on the shared
        /// connection.
        /// </summary>
        void _Carregar_Itens()
        {
            EVRANO.Stored_Procedure Stored_Proc = new EVRANO.Stored_Procedure("sp_clsRota_Fabricacao_Carregar_Itens");
            Stored_Proc.Adicionar_Parametro("@rotfi_rotaf_id", System.Data.SqlDbType.Int, myID, false);
            // Unlike Carregar, errors here are not wrapped in a try, so they reach the caller
            // untranslated.
            myConexao.Carregar_Stored_Procedure(Stored_Proc, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.TABELAS);


            // The old list is replaced, not cleared, and a route with no items ends up with an
            // empty list.
            myItens = new List<clsRota_Fabricacao_Item>();
            foreach (DataRow dr in Stored_Proc.Retorno_DataSet.Tables[0].Rows)
            {
                clsRota_Fabricacao_Item objItem = new clsRota_Fabricacao_Item(mySessao, myConexao);
                objItem.ID = dr["rotfi_id"].ToString();
                // Each item runs its own load, so N item rows cost N further procedure calls.
                objItem.Carregar();
                myItens.Add(objItem);
            }
        }

        /// <summary>
        /// Deletes the route by ID with one procedure call outside any transaction of its own.
        /// myID, the fields and Itens are left as they were.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Stored_Proc = new EVRANO.Stored_Procedure("sp_clsRota_Fabricacao_Excluir");
            Stored_Proc.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(Stored_Proc);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }


        /// <summary>
        /// Deletes the route's items through their own procedure. The in-memory Itens list is not
        /// cleared.
        /// </summary>
        public void Excluir_Itens()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Stored_Proc = new EVRANO.Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Excluir_Itens");
            Stored_Proc.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(Stored_Proc);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }


        /// <summary>
        /// Links a product to this saved route. The product ID is sent as Char, and a null
        /// objProduto fails with a NullReferenceException when its ID is read.
        /// </summary>
        public void Associar_Produto(clsProduto objProduto)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Stored_Proc = new EVRANO.Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Adicionar_Produto");
            Stored_Proc.Adicionar_Parametro("@rtprd_rotaf_id", SqlDbType.Int, myID, false);
            Stored_Proc.Adicionar_Parametro("@rtprd_prod_fkey", SqlDbType.Char, objProduto.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(Stored_Proc);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Reverse of Associar_Produto, using the same two keys.
        /// </summary>
        public void Desassociar_Produto(clsProduto objProduto)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Stored_Proc = new EVRANO.Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Desassociar_Produto");
            Stored_Proc.Adicionar_Parametro("@rtprd_rotaf_id", SqlDbType.Int, myID, false);
            Stored_Proc.Adicionar_Parametro("@rtprd_prod_fkey", SqlDbType.Char, objProduto.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(Stored_Proc);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        // Duplicar rota de fabricação
        public clsRota_Fabricacao Duplicar(bool bCopiar_Produtos_Associados = false)
        {
            // Duplicar copies a saved route, with its items and optionally its product links, into
            // a new route and returns the new object; blank IDs are refused first.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // The copy is loaded from the database rather than cloned from this instance, so
            // unsaved changes here are not copied. Loading it also fills its Itens and
            // Dicionario_Personalizado.
            clsRota_Fabricacao objNova = new clsRota_Fabricacao(mySessao, myConexao);
            objNova.ID = myID;
            objNova.Carregar();
            // The insert, the item copies, the product copy and the revision reset all run on the
            // same connection inside this transaction.
            myConexao.Transacao_Begin();
            try
            {

            // Clearing the ID makes Salvar take the insert path. The loaded name, group, notes and
            // custom fields go into a new row, with the current session as creator, and the new
            // key is written back into objNova.ID.
            objNova.ID = string.Empty;
            objNova.Salvar();

            // Iterates the items loaded with the copy; each is reloaded separately so the object
            // in Itens is not changed.
            foreach (var item in objNova.Itens)
            {
                // A new item object on the shared connection, so its save joins the transaction
                // opened above.
                clsRota_Fabricacao_Item objItem = new clsRota_Fabricacao_Item(mySessao, myConexao);
                objItem.ID = item.ID;
                objItem.Carregar();

                // força o carregamento antes de limpar o ID
                object objCarregado = objItem.Equipamento;
                objCarregado = objItem.Operacao_Fabril;

                // Clearing the ID and pointing the item at objNova means its Salvar runs with a
                // blank ID and the new route as parent.
                objItem.ID = string.Empty;
                objItem.Rota_Fabricacao = objNova;
                objItem.Salvar();
            }

            // Product links are copied in one procedure call, using the original ID as source and
            // the new ID as target.
            if (bCopiar_Produtos_Associados)
            {
                // Adiciona Hardcoded Produtos Associados
                EVRANO.Stored_Procedure Stored_Proc = new EVRANO.Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Duplicar_Copiar_Produtos_Associados");
                Stored_Proc.Adicionar_Parametro("@rotaf_id_Origem", SqlDbType.Int, myID, false);
                Stored_Proc.Adicionar_Parametro("@rotaf_id_Destino", SqlDbType.Int, objNova.ID, false);
                myConexao.Executar_Stored_Procedure(Stored_Proc);
            }

            // Adiciona Hardcoded Reset Informações de Revisão
            EVRANO.Stored_Procedure Pasta = new EVRANO.Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Duplicar_Resetar_Revisao");
            // This call runs for every duplicate and works on the new route ID only.
            Pasta.Adicionar_Parametro("@rotaf_id", SqlDbType.Int, objNova.ID, false);
            myConexao.Executar_Stored_Procedure(Pasta);

            // Commit after the copy steps; any exception before it reaches the catch.
            myConexao.Transacao_Commit(false);
            }
            catch
            {
                // The rollback also covers the inserts made by Salvar on the copy, and the
                // original exception is rethrown without translation.
                myConexao.Transacao_Rollback();
                throw;
            }

            // objNova carries the new ID, but its fields still hold the values loaded before the
            // revision reset.
            return objNova;
        }
        /// <summary>
        /// Creates the next revision of this route: a duplicate without product links, linked to
        /// this route by a procedure. It throws when the route already has a next revision.
        /// </summary>
        public clsRota_Fabricacao Revisar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Ensures myRotaf_revisao_proxima_rotaf_id reflects the database before the check
            // below.
            if (!Carregado)
                Carregar();

            // A route can have at most one next revision, so revising an older revision in the
            // chain is refused before any write.
            if (!string.IsNullOrWhiteSpace(myRotaf_revisao_proxima_rotaf_id))
                throw new Exception("Esta rota já possui uma revisão à frente, não podendo ser novamente revisada.");
                        
            myConexao.Transacao_Begin();
            try
            {
            // Duplicar is called with its default of false, so product associations are not
            // carried into the new revision.
            clsRota_Fabricacao objNova = Duplicar();

            // The link step takes source and target IDs; it runs after the copy exists, because it
            // needs objNova.ID.
            EVRANO.Stored_Procedure Stored_Proc = new EVRANO.Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Revisar_Vincular");
            Stored_Proc.Adicionar_Parametro("@rotaf_id_Origem", SqlDbType.Int, myID, false);
            Stored_Proc.Adicionar_Parametro("@rotaf_id_Destino", SqlDbType.Int, objNova.ID, false);
            myConexao.Executar_Stored_Procedure(Stored_Proc);
            myConexao.Transacao_Commit(false);

            return objNova;
            }
            catch
            {
                // Any failure in the duplication or the link rolls back and rethrows the original
                // exception.
                myConexao.Transacao_Rollback();
                throw;
            }
        }
        /// <summary>
        /// Replaces all attribute pairs of this route with the given list, all inside one
        /// transaction.
        /// </summary>
        public void Inserir_Atributos(List<clsProduto_Atributo_Valor_Atributo> objAtributo_Valor_Atributo)
        {
            myConexao.Transacao_Begin();
            try
            {
            // All existing pairs are removed first, so an empty list leaves the route with no
            // attributes.
            Excluir_Atributos();

            EVRANO.Stored_Procedure Stored_Proc;
            foreach (clsProduto_Atributo_Valor_Atributo objValor_Atributo in objAtributo_Valor_Atributo)
            {
                Stored_Proc = new EVRANO.Stored_Procedure("sp_Rota_Fabricacao_Inserir_Atributos");
                Stored_Proc.Adicionar_Parametro("@rfatr_rotaf_id", SqlDbType.Int, myID,false);
                // Guid.Parse throws a FormatException for IDs that are not GUIDs. The catch below
                // then rolls back, including the delete above.
                Stored_Proc.Adicionar_Parametro("@rfatr_patd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objValor_Atributo.Atributo.ID),false);
                Stored_Proc.Adicionar_Parametro("@rfatr_padv_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objValor_Atributo.Valor_Atributo.ID), false);
                myConexao.Executar_Stored_Procedure(Stored_Proc);
            }

            myConexao.Transacao_Commit(false);
            }
            catch
            {
                // Rolls back and rethrows unchanged, so callers get the original exception type.
                myConexao.Transacao_Rollback();
                throw;
            }
        }
        /// <summary>
        /// Removes every attribute pair for myID in one call. It doesn't open a transaction itself,
        /// so it joins whichever one is running on the connection.
        /// </summary>
        public void Excluir_Atributos()
        {
            EVRANO.Stored_Procedure Stored_Proc = new EVRANO.Stored_Procedure("sp_clsRota_Fabricacao_Excluir_Atributos");
            Stored_Proc.Adicionar_Parametro("@rfatr_rotaf_id", SqlDbType.Int, myID, false);
            myConexao.Executar_Stored_Procedure(Stored_Proc);
        }
        /// <summary>
        /// Reads the custom-field dictionary rows, one per configured field, into
        /// clsExtensao_Dicionario objects on a connection the caller supplies.
        /// </summary>
        public static List<clsExtensao_Dicionario> Pegar_Dicionario(EVRANO.ConexaoSqlClient objConexao)
        {
            List<clsExtensao_Dicionario> lstDicionario = new List<clsExtensao_Dicionario>();
            clsExtensao_Dicionario objDicionario = null;

            EVRANO.Stored_Procedure Stored_Proc = new EVRANO.Stored_Procedure("sp_clsRota_Fabricacao_Pegar_Dicionario");
            // Called without a return type, unlike the instance loads; the rows are read from the
            // first table of Retorno_DataSet.
            objConexao.Carregar_Stored_Procedure(Stored_Proc);
            foreach (DataRow dr in Stored_Proc.Retorno_DataSet.Tables[0].Rows)
            {
                objDicionario                   = new clsExtensao_Dicionario();
                objDicionario.Campo             = dr["rfedc_campo"].ToString();
                objDicionario.Nome              = dr["rfedc_campo_nome"].ToString();
                objDicionario.Descricao         = dr["rfedc_campo_descricao"].ToString();
                // Convert.ToBoolean and Convert.ToInt32 throw on DBNull, so these columns must be
                // non-null for every dictionary row.
                objDicionario.Obrigatorio       = System.Convert.ToBoolean(dr["rfedc_campo_obrigatorio"]);
                objDicionario.Numerico_Mascara  = dr["rfedc_campo_numeric_mascara"].ToString();
                objDicionario.Texto_Tamanho     = System.Convert.ToInt32(dr["rfedc_campo_varchar_tamanho"]);
                // The column stores an inactive flag, so it is inverted: rfedc_inativo = 1 gives
                // Ativo = false.
                objDicionario.Ativo             = !System.Convert.ToBoolean(dr["rfedc_inativo"]);

                lstDicionario.Add(objDicionario);
            }

            return lstDicionario;
        }
        /// <summary>
        /// Lists the routes linked to a product as light objects that carry only ID and Nome.
        /// </summary>
        public static List<clsRota_Fabricacao> Pegar_Rotas_por_Produto(EVRANO.ConexaoSqlClient objConexao, clsProduto objProduto)
        {
            EVRANO.Stored_Procedure Stored_Proc = new EVRANO.Stored_Procedure("sp_clsRota_Fabricacao_Pegar_Rotas_por_Produto");
            Stored_Proc.Adicionar_Parametro("@rtprd_prod_fkey", SqlDbType.Char, objProduto.ID, false);
            objConexao.Carregar_Stored_Procedure(Stored_Proc);

            List <clsRota_Fabricacao> lstRotas = new  List<clsRota_Fabricacao>();

            foreach (DataRow dr in Stored_Proc.Retorno_DataSet.Tables[0].Rows)
            {
                // Built with a null session and without loading, so the other fields keep their
                // defaults and Itens stays empty until Carregar is called on each route.
                var Rota = new clsRota_Fabricacao(null, objConexao);
                Rota.ID   = dr["rtprd_rotaf_id"].ToString();
                Rota.Nome = dr["rotaf_nome"].ToString();
                 
                lstRotas.Add(Rota);
            }

            return lstRotas;
        }
    }

    /// <summary>
    /// Holds the four text, four date and four numeric custom fields stored in a route's extension
    /// row.
    /// </summary>
    public class clsRota_Fabricacao_Dicionario_Personalizado      // Classe para dicionario
    {
        public string Campo_Varchar_01 { get; set; } = string.Empty;
        public string Campo_Varchar_02 { get; set; } = string.Empty;
        public string Campo_Varchar_03 { get; set; } = string.Empty;
        public string Campo_Varchar_04 { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue means "not set" and is written as NULL by Salvar.
        /// </summary>
        public DateTime Campo_Datetime_01 { get; set; } = DateTime.MinValue;
        public DateTime Campo_Datetime_02 { get; set; } = DateTime.MinValue;
        public DateTime Campo_Datetime_03 { get; set; } = DateTime.MinValue;
        public DateTime Campo_Datetime_04 { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Zero is both the default and what a NULL numeric column loads as, so an unset value
        /// can't be told apart from a real 0.
        /// </summary>
        public Double Campo_Numeric_01 { get; set; } = 0;
        public Double Campo_Numeric_02 { get; set; } = 0;
        public Double Campo_Numeric_03 { get; set; } = 0;
        public Double Campo_Numeric_04 { get; set; } = 0;
    }

}
