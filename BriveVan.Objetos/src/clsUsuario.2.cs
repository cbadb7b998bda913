/*
 * Maps one row of the CALTARIX_User table onto this object. The Carregar methods fill its
 * properties through _Carregar_Campos, and Salvar writes them back, inserting when ID is blank and
 * updating otherwise. Employee, default branch and customer are held as key strings and are loaded
 * only on first read. They reuse the shared connection when it is open; otherwise they use a
 * temporary one that is closed afterwards. Group and purchase-requisition supervision lists are
 * also loaded once and then cached. Permission, PIN and supervision calls send ID straight to the
 * database, so ID must be set or loaded first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// mySessao, myConexao, myCarregado and Carregado are not declared here and come from
    /// ClasseBase; every database call in the class goes through myConexao.
    /// </summary>
    public class clsUsuario : ClasseBase
    {
        /// <summary>
        /// These three constants are only used as the passphrase argument of SQL Server
        /// ENCRYPTBYPASSPHRASE/DECRYPTBYPASSPHRASE. cntPassKey is for the login password, cntPinKey
        /// for the PIN and cntPassID for the automatic logon ID, so changing one makes previously
        /// encrypted values unreadable.
        /// </summary>
        private const string cntPassKey = "PASS_KEY_PLACEHOLDER";
        private const string cntPinKey = "PIN_KEY_PLACEHOLDER";
        private const string cntPassID = "PASS_ID_PLACEHOLDER";
        /// <summary>
        /// Each related object is held as a key string plus a cached instance. The key is what
        /// Salvar writes, and the instance is built from the key on demand.
        /// </summary>
        private string myEmpl_Fkey = String.Empty;
        private clsFuncionario myFuncionario = null;
        private string myCuse_Filial_Default = String.Empty;
        private clsFilial myFilial_Padrao = null;
        private string myCuse_Cust_fkey = String.Empty;
        private clsCliente myCliente = null;
        /// <summary>
        /// A null list means "not loaded yet". An empty list is a loaded result and is not fetched
        /// again.
        /// </summary>
        private List<clsGrupo> myGrupos;
        private List<clsUsuario> myRequisicao_Compra_Usuarios_Supervisionados;
        private List<clsGrupo> myRequisicao_Compra_Grupos_Supervisionados;

        public string ID { get; set; } = String.Empty;
        public string Codigo { get; set; } = String.Empty;
        public string Nome { get; set; } = String.Empty;
        public string Senha { get; set; } = String.Empty;
        public string Nome_Login { get; set; } = String.Empty;
        public string Observacoes { get; set; } = String.Empty;
        public bool Pode_Exportar_Dados_Grid { get; set; } = false;
        public bool Inativo { get; set; } = false;
        public bool Possui_Nivel_Gerencia { get; set; } = false;
        public bool Pode_Alternar_Filiais { get; set; } = false;
        /// <summary>
        /// Returns the raw branch key without touching the database, unlike Filial_Padrao.
        /// </summary>
        public string Filial_Padrao_ID
        {
            get
            {
                return myCuse_Filial_Default;
            }
        }
        public clsFilial Filial_Padrao
        {
            get
            {
                // Loads only when nothing is cached and a key exists. With an empty key the getter
                // returns null on every read and never queries.
                if (myFilial_Padrao == null && myCuse_Filial_Default != String.Empty)
                {
                    // An open connection is reused so the load runs inside whatever the caller is
                    // already doing. Otherwise a new connection is created from the connection
                    // string and closed right after Carregar, so no connection is left open.
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        /* Conexão já aberta */
                        myFilial_Padrao = new clsFilial(mySessao, myConexao);
                        myFilial_Padrao.ID = myCuse_Filial_Default;
                        myFilial_Padrao.Carregar();
                    }
                    else
                    {
                        /* Nova Conexão */
                        myFilial_Padrao = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial_Padrao.ID = myCuse_Filial_Default;
                        myFilial_Padrao.Carregar();
                        myFilial_Padrao.Conexao.Fechar();
                    }
                }

                return myFilial_Padrao;
            }
            set
            {
                // The key is copied from value.ID at assignment time. A later change to that
                // object's ID does not reach myCuse_Filial_Default until the property is assigned
                // again, and assigning null clears the key.
                myFilial_Padrao = value;
                if (value != null)
                    myCuse_Filial_Default = myFilial_Padrao.ID;
                else
                    myCuse_Filial_Default = String.Empty;
            }
        }
        public string Funcionario_ID
        {
            get
            {
                return myEmpl_Fkey;
            }
        }
        public clsFuncionario Funcionario
        {
            get
            {
                // Same lazy pattern as Filial_Padrao: nothing is loaded while myEmpl_Fkey is
                // empty.
                if (myFuncionario == null && myEmpl_Fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        /* Conexão já aberta */
                        myFuncionario = new clsFuncionario(mySessao, myConexao);
                        myFuncionario.ID = myEmpl_Fkey;
                        myFuncionario.Carregar();
                    }
                    else
                    {
                        /* Nova Conexão */
                        myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myFuncionario.ID = myEmpl_Fkey;
                        myFuncionario.Carregar();
                        myFuncionario.Conexao.Fechar();
                    }
                }
                return myFuncionario;
            }
            set
            {
                // Keeps myEmpl_Fkey in step with the object, because Salvar sends the key string,
                // not the object.
                myFuncionario = value;
                if (value != null)
                    myEmpl_Fkey = myFuncionario.ID;
                else
                    myEmpl_Fkey = String.Empty;
            }
        }
        public clsCliente Cliente
        {
            get
            {
                // Customer link follows the same lazy pattern. Its key is only set from the loaded
                // row or through this setter, and Salvar never sends it.
                if (myCliente == null && myCuse_Cust_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        /* Conexão já aberta */
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCuse_Cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        /* Nova Conexão */
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCuse_Cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set
            {
                myCliente = value;
                if (value != null)
                    myCuse_Cust_fkey = myCliente.ID;
                else
                    myCuse_Cust_fkey = String.Empty;
            }
        }
        public List<clsGrupo> Grupos
        {
            get
            {
                // _Carregar_Grupos assigns myGrupos itself. After the first read the list, even if
                // empty, is served from memory.
                if (myGrupos == null)
                    _Carregar_Grupos();
                return myGrupos;
            }
        }
        public List<clsUsuario> Requisicao_Compra_Usuarios_Supervisionados
        {
            get
            {
                if (myRequisicao_Compra_Usuarios_Supervisionados == null)
                    _Carregar_Requisicao_Compra_Usuarios_Supervisionados();
                return myRequisicao_Compra_Usuarios_Supervisionados;
            }
        }
        public List<clsGrupo> Requisicao_Compra_Grupos_Supervisionados
        {
            get
            {
                if (myRequisicao_Compra_Grupos_Supervisionados == null)
                    _Carregar_Requisicao_Compra_Grupos_Supervisionados();
                return myRequisicao_Compra_Grupos_Supervisionados;
            }
        }

        
        /* Contrutores */
        public clsUsuario() : base(null)
        {
        }
        /// <summary>
        /// The overloads differ only in whether a session and a connection object or connection
        /// string are supplied, and they hand these to ClasseBase unchanged.
        /// </summary>
        public clsUsuario(string sString_Conexao) : base(null, sString_Conexao)
        {
        }
        public clsUsuario(CALTARIX.ConexaoSqlClient objConexao) : base(null, objConexao)
        {
        }
        public clsUsuario(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsUsuario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsUsuario(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a T-SQL string literal; for
        /// example O'Neil becomes O''Neil. A null input is returned as null.
        /// </summary>
        private static string _Escapar_Sql(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        public void Salvar()
        {
            // Nome is the only field checked before saving; Nome_Login and Observacoes are trimmed
            // below and rely on their empty-string defaults.
            if (String.IsNullOrWhiteSpace(Nome))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }

             CALTARIX.Stored_Procedure objSP;

            // A blank ID selects the insert procedure. Only the insert path sends the employee key
            // and the password, so an update never changes either of them.
            if (String.IsNullOrWhiteSpace(ID))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Salvar_Inserir");
                // @chave is declared as a return parameter of Char(10); its value becomes the new
                // ID after execution.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 10);
                objSP.Adicionar_Parametro("@cuse_empl_fkey", SqlDbType.Char, myEmpl_Fkey);
                objSP.Adicionar_Parametro("@passfrase", SqlDbType.VarChar, cntPassKey);
                // The plain password travels with cntPassKey as @passfrase; Carregar_Por_Login
                // later decrypts the stored value with the same key.
                objSP.Adicionar_Parametro("@pass", SqlDbType.VarChar, Senha);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
                // Status is sent only on update, with Inativo true as "1" and false as "0";
                // _Carregar_Campos reads "1" back as inactive.
                objSP.Adicionar_Parametro("@cuse_stat", SqlDbType.Char, Inativo ? "1" : "0");
            }
            objSP.Adicionar_Parametro("@cuse_desc", SqlDbType.VarChar, Nome.Trim());
            objSP.Adicionar_Parametro("@cuse_alia", SqlDbType.VarChar, Nome_Login.Trim());
            // Manager level is stored as "99" or "0"; on reading, only an exact "99" sets
            // Possui_Nivel_Gerencia.
            objSP.Adicionar_Parametro("@cuse_leve", SqlDbType.Char, Possui_Nivel_Gerencia ? "99" : "0");
            objSP.Adicionar_Parametro("@cuse_memo", SqlDbType.VarChar, Observacoes.Trim());
            objSP.Adicionar_Parametro("@cuse_filial_default", SqlDbType.Char, myCuse_Filial_Default);
            objSP.Adicionar_Parametro("@cuse_alternar_filial", SqlDbType.Bit, Pode_Alternar_Filiais);
            objSP.Adicionar_Parametro("@cuse_exportacao_grid", SqlDbType.Bit, Pode_Exportar_Dados_Grid);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                // Any database error is passed through Traduzir_Erro and rethrown, so ID is not
                // assigned when the insert fails.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // ID is read back only after an insert. Marking the object loaded lets
            // Conceder_Acesso(clsDiretiva, ...) run without a separate Carregar.
            if (String.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        public bool Carregar()
        {
            // A null ID would fail at Trim; an empty or whitespace ID is reported as a
            // missing-field error.
            if (ID.Trim() == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, ID);

            try {
                myConexao.Carregar_Stored_Procedure(objSP,
                    CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Properties are overwritten only when a row comes back. On no match they keep their
            // current values and the method returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                /* Carregar Propriedades */
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed only after _Carregar_Campos has copied every needed value
            // out of it.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }
        public bool Carregar_Por_Codigo()
        {
            if (Codigo.Trim() == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CODIGO"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_Codigo");
            // Looks up by the user code in Codigo. On success Codigo is replaced with the row's
            // cuse_code.
            objSP.Adicionar_Parametro("@cuse_code", SqlDbType.Char, Codigo);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP,
                    CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                /* Carregar Propriedades */
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }
        /// <summary>
        /// Reuses the Codigo property as input, but the procedure interprets it as an employee
        /// code. After a match, Codigo holds the user's own cuse_code instead, so the input value
        /// is lost.
        /// </summary>
        public bool Carregar_Por_Codigo_Funcionario()
        {
            if (Codigo.Trim() == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CODIGO"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_Codigo_Funcionario");
            objSP.Adicionar_Parametro("@cuse_code", SqlDbType.Char, Codigo);

            try {
                myConexao.Carregar_Stored_Procedure(objSP,
                    CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                /* Carregar Propriedades */
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }
        public bool Carregar_Por_Login()
        {
            string sql = String.Empty;
            DataSet dsDados = new DataSet();

            // Only an exact empty string is rejected here; whitespace-only login or password
            // values go on to the query.
            if (Nome_Login == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome_Login"));
            }

            if (Senha == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Senha"));
            }

            // Decrypts each stored password with cntPassKey into a Senha column and selects all
            // user columns for the given alias. The password itself is compared in C#, not in SQL.
            sql = String.Format( "SELECT CAST(DECRYPTBYPASSPHRASE ('{0}', cuse_pass_evrano) AS VARCHAR(MAX)) AS Senha, * FROM CALTARIX_User WHERE cuse_alia = '{1}'", cntPassKey, _Escapar_Sql(Nome_Login));
            dsDados = myConexao.Carregar_DataSet(sql);

            // If several rows share the alias, only the first returned row is checked.
            if (dsDados.Tables[0].Rows.Count > 0)
            {
                // Ordinal, case-sensitive comparison. A wrong password returns false without
                // changing any property, just like an unknown login.
                if (dsDados.Tables[0].Rows[0]["Senha"].ToString() == Senha)
                {
                    _Carregar_Campos(dsDados);

                    dsDados.Dispose();
                    dsDados = null;

                    return true;
                }
                else
                {
                    dsDados.Dispose();
                    dsDados = null;

                    return false;
                }
            }
            else
            {
                dsDados.Dispose();
                dsDados = null;

                return false;
            }
        }
        public bool Carregar_Por_PIN(string sPIN)
        {
            // Every stored PIN is decrypted with cntPinKey and compared with sPIN inside the WHERE
            // clause. A PIN is therefore found regardless of which user holds it.
            string sql = String.Format("SELECT * FROM CALTARIX_User WHERE CAST(DECRYPTBYPASSPHRASE ('{0}', cuse_pass_pin) AS VARCHAR(MAX)) = '{1}'", cntPinKey, _Escapar_Sql(sPIN));
            DataSet dsDados = myConexao.Carregar_DataSet(sql);

            // Gerar_PIN keeps PINs unique across users, so at most one row is expected here;
            // _Carregar_Campos takes the first one.
            if (dsDados.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(dsDados);

                dsDados.Dispose();
                return true;
            }
            else
            {
                dsDados.Dispose();
                return false;
            }
        }
        /// <summary>
        /// Runs on the connection that is passed in, not on an instance. The returned DataSet is
        /// not disposed here, so the caller owns it.
        /// </summary>
        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Flags the object as loaded before copying fields; every loader calls this only after
            // confirming that row 0 exists.
            myCarregado = true;

            /* Carregar Campos */
            ID = dsQry.Tables[0].Rows[0]["cuse_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["cuse_code"].ToString();
            Nome_Login = dsQry.Tables[0].Rows[0]["cuse_alia"].ToString().Trim();
            Nome = dsQry.Tables[0].Rows[0]["cuse_desc"].ToString().Trim();
            Observacoes = dsQry.Tables[0].Rows[0]["cuse_memo"].ToString().Trim();
            // Cached related objects are dropped so that the lazy getters rebuild them from the
            // new keys on their next read.
            myFuncionario = null;
            // A whitespace-only key is normalized to empty, which makes the Funcionario getter
            // skip loading and return null.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cuse_empl_fkey"].ToString()))
                myEmpl_Fkey = dsQry.Tables[0].Rows[0]["cuse_empl_fkey"].ToString().Trim();
            else
                myEmpl_Fkey = String.Empty;
            // Assigning null through the setter clears both the cached branch and its key. The key
            // is then set from the row on the next line, so swapping these two lines would leave
            // the key blank.
            Filial_Padrao = null;
            myCuse_Filial_Default = dsQry.Tables[0].Rows[0]["cuse_filial_default"].ToString().Trim();
            Pode_Alternar_Filiais = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuse_alternar_filial"]);
            myCliente = null;
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cuse_cust_fkey"].ToString()))
                myCuse_Cust_fkey = dsQry.Tables[0].Rows[0]["cuse_cust_fkey"].ToString().Trim();
            else
                myCuse_Cust_fkey = String.Empty;
            // Compared untrimmed against "99", the same value Salvar writes for a manager.
            Possui_Nivel_Gerencia = (dsQry.Tables[0].Rows[0]["cuse_leve"].ToString() == "99");
            // Trimmed before the comparison, so a padded "1" still counts as inactive.
            Inativo = (dsQry.Tables[0].Rows[0]["cuse_stat"].ToString().Trim() == "1");
            Pode_Exportar_Dados_Grid = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuse_exportacao_grid"]);
        }
        private bool _PIN_Em_Uso(string sPIN)
        {
            // Runs through sp_executesql so the PIN and ID reach the query as typed parameters,
            // while only the passphrase is formatted into the statement text.
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_executesql");
            objSP.Adicionar_Parametro("@stmt", SqlDbType.NVarChar, String.Format("SELECT cuse_pkey FROM CALTARIX_User WHERE CAST(DECRYPTBYPASSPHRASE ('{0}', cuse_pass_pin) AS VARCHAR(MAX)) = @pin AND cuse_pkey <> @id", cntPinKey));
            // The @params declaration must list every placeholder used in @stmt, here a
            // six-character PIN and a ten-character user key.
            objSP.Adicionar_Parametro("@params", SqlDbType.NVarChar, "@pin VARCHAR(6), @id CHAR(10)");
            objSP.Adicionar_Parametro("@pin", SqlDbType.VarChar, sPIN);
            // Rows with this user's own key are excluded, so the PIN the user already holds counts
            // as free. A null ID becomes empty, and then no row is excluded.
            objSP.Adicionar_Parametro("@id", SqlDbType.Char, ID ?? String.Empty);
            myConexao.Carregar_Stored_Procedure(objSP);
            // Any returned row means another user already holds the PIN.
            bool bEm_Uso = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            return bEm_Uso;
        }
        public string Gerar_PIN()
        {
            string sPIN;
            do
            {
                // The random number is left-padded to six digits; for example 4213 becomes
                // "004213", matching the VARCHAR(6) used in _PIN_Em_Uso.
                sPIN = CALTARIX.Funcoes.Numeros.Gerar_Numero_Aleatorio(1, 999999).ToString();
                sPIN = CALTARIX.Funcoes.Texto.Preencher_Zeros(sPIN, 6);
            } while (_PIN_Em_Uso(sPIN));

            // Overwrites this user's PIN with the encrypted new value; the row is selected by ID,
            // so ID must already be set.
            string sql = "UPDATE CALTARIX_User SET cuse_pass_pin = ENCRYPTBYPASSPHRASE('PIN_KEY_PLACEHOLDER', '" + sPIN + "') WHERE cuse_Pkey = '" + _Escapar_Sql(ID) + "'";

            myConexao.Executar_Sql(sql);

            // The plain PIN is returned to the caller. The table holds only the encrypted form.
            return sPIN;
            
        }
        private void _Carregar_Grupos()
        {
            // Assigned before the query runs, so if the query throws, the Grupos property still
            // returns an empty list afterwards rather than retrying.
            myGrupos = new List<clsGrupo>();

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Carregar_Grupos");
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.VarChar, ID);
            myConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow dtrDado in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each group gets only its ID and is never loaded; callers must call Carregar on
                // it to read other fields.
                clsGrupo objGrupo = new clsGrupo(mySessao, myConexao);
                objGrupo.ID = dtrDado["cusg_cgrp_fkey"].ToString();
                myGrupos.Add(objGrupo);
            }
        }
        public void Adicionar_Grupo(clsGrupo objGrupo)
        {
            // Membership is written through a fresh reference group built by
            // _Pegar_Grupo_Manutencao, which also validates both IDs.
            _Pegar_Grupo_Manutencao(objGrupo).Adicionar_Usuario(this);

            // The cached list is updated only if it was already loaded, and a duplicate is skipped
            // by comparing trimmed, upper-cased IDs. If it was never loaded, the next Grupos read
            // fetches it from the database, including the new group.
            if (myGrupos != null && (!myGrupos.Exists(item => item.ID.Trim().ToUpper() == objGrupo.ID.Trim().ToUpper())))
                myGrupos.Add(objGrupo);
        }
        public void Excluir_Grupo(clsGrupo objGrupo)
        {
            _Pegar_Grupo_Manutencao(objGrupo).Excluir_Usuario(this);

            if (myGrupos != null)
                myGrupos.RemoveAll(item => item.ID.Trim().ToUpper() == objGrupo.ID.Trim().ToUpper());

        }
        private clsGrupo _Pegar_Grupo_Manutencao(clsGrupo objGrupo)
        {
            // Both the user ID and the group ID must be present before any membership change is
            // sent.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (objGrupo == null)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception("objGrupo"));
            }
            if (String.IsNullOrWhiteSpace(objGrupo.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Grupo.ID"));
            }

            // The write goes through a new clsGrupo on this object's session and connection,
            // carrying only ID and Nome, rather than through the caller's instance.
            clsGrupo objGrupoReferencia = new clsGrupo(mySessao, myConexao);
            objGrupoReferencia.ID = objGrupo.ID;
            objGrupoReferencia.Nome = objGrupo.Nome;
            return objGrupoReferencia;
        }
        private void _Carregar_Requisicao_Compra_Usuarios_Supervisionados()
        {
            myRequisicao_Compra_Usuarios_Supervisionados = new List<clsUsuario>();

            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            // Each supervised user key is stored encrypted with the supervisor's own key as
            // passphrase, so decryption uses the curau_cuse_fkey column cast to text.
            sql.Append("SELECT CAST(DECRYPTBYPASSPHRASE(CAST(curau_cuse_fkey AS VARCHAR(MAX)), curau_autoriza_cuse_fkey) AS VARCHAR(MAX)) AS Usuario ");
            sql.Append("FROM CALTARIX_User_Requisition_Auth_User ");
            sql.Append("WHERE curau_cuse_fkey = '" + _Escapar_Sql(ID) + "'");

            DataSet myDs = myConexao.Carregar_DataSet(sql.ToString());
            foreach (DataRow myDr in myDs.Tables[0].Rows)
            {
                // The supervised users are built with the connection only, without a session, and
                // carry nothing but their ID.
                clsUsuario objUsuario = new clsUsuario(myConexao);
                objUsuario.ID = myDr["Usuario"].ToString();
                myRequisicao_Compra_Usuarios_Supervisionados.Add(objUsuario);
            }
        }
        private void _Carregar_Requisicao_Compra_Grupos_Supervisionados()
        {
            myRequisicao_Compra_Grupos_Supervisionados = new List<clsGrupo>();

            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            // Same scheme for groups: the group key is decrypted with the supervisor key taken
            // from curag_cuse_fkey.
            sql.Append("SELECT CAST(DECRYPTBYPASSPHRASE(CAST(curag_cuse_fkey AS VARCHAR(MAX)), curag_autoriza_cgrp_fkey) AS VARCHAR(MAX)) AS Grupo ");
            sql.Append("FROM CALTARIX_User_Requisition_Auth_Group ");
            sql.Append("WHERE curag_cuse_fkey = '" + _Escapar_Sql(ID) + "'");

            DataSet myDs = myConexao.Carregar_DataSet(sql.ToString());
            foreach (DataRow myDr in myDs.Tables[0].Rows)
            {
                // Unlike the supervised users, these groups share this object's session as well as
                // its connection.
                clsGrupo objGrupo = new clsGrupo(mySessao, myConexao);
                objGrupo.ID = myDr["Grupo"].ToString();
                myRequisicao_Compra_Grupos_Supervisionados.Add(objGrupo);
            }
        }
        public string Pegar_ID_Logon_Automatico()
        {
            if (this.ID.Trim() == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Encrypts the user key with cntPassID and turns the binary result into text with
            // CONVERT style 1, which yields a "0x"-prefixed hex string. ENCRYPTBYPASSPHRASE output
            // varies per call, so the string differs each time for the same user.
            string sql = String.Format("SELECT CONVERT(VARCHAR(MAX), ENCRYPTBYPASSPHRASE('{0}', cuse_pkey), 1) AS ID_Logon FROM CALTARIX_User WHERE cuse_pkey = '{1}'", cntPassID, _Escapar_Sql(this.ID));
            DataSet dsDados = myConexao.Carregar_DataSet(sql);

            string sRetorno = String.Empty;

            // No matching row yields an empty string rather than an exception.
            if (dsDados.Tables[0].Rows.Count > 0)
            {
                sRetorno = dsDados.Tables[0].Rows[0]["ID_Logon"].ToString();
            }

            dsDados.Dispose();

            return sRetorno;
        }
        public clsSessao Pegar_Ultima_Sessao()
        {
            if (ID.Trim() == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Returns null when the procedure finds no session for this user.
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Pegar_Ultima_Sessao");
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The session is created with this user and connection, given the returned
                // sessa_id, and loaded before being returned.
                clsSessao objSessao = new clsSessao(this, myConexao);
                objSessao.ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["sessa_id"].ToString();
                objSessao.Carregar();
                return objSessao;
            }
            else
            {
                return null;
            }
        }
        public void Conceder_Acesso(clsMenu objMenu)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Conceder_Acesso_Menu");
            // The passphrase is the menu ID upper-cased. Possui_Acesso and Excluir_Acesso derive
            // it identically, so all three must stay in step for grants to be found and removed.
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper());
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }
        public void Conceder_Acesso(clsDiretiva objDiretiva, clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (ID.Trim() == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // Requires a loaded object because the event log below records Nome and Nome_Login.
            // Salvar after an insert also counts as loaded.
            if (!Carregado)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception("Esté método exige que o objeto esteja carregado para ser executado."));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Conceder_Acesso_Diretiva");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objDiretiva.ID.ToString().ToUpper());
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, objDiretiva.ID);
            // The event is logged only after the grant succeeds. If the procedure throws, nothing
            // is logged.
            myConexao.Executar_Stored_Procedure(objSP);

            /* Registrar Log de Evento */
            clsCALTARIX_Evento_Params_Full objEventParams = new clsCALTARIX_Evento_Params_Full();
            // Source and remarks come from the caller's simple parameters; the directive's name
            // and ID and this user's identity fill in the rest.
            objEventParams.Fonte = Log_Params.Fonte;
            objEventParams.Info_Observacoes = Log_Params.Info_Observacoes;
            objEventParams.Documento = objDiretiva.Nome;
            objEventParams.Info_Chave = objDiretiva.ID;
            objEventParams.Info_Observacoes_XML.Add("Usuario_ID", ID);
            objEventParams.Info_Observacoes_XML.Add("Nome", Nome);
            objEventParams.Info_Observacoes_XML.Add("Login", Nome_Login);
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Seguranca_Diretiva_Habilitada, objEventParams);
        }
        public bool Possui_Acesso(clsMenu objMenu)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Possui_Acesso_Menu");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper());
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID);
            myConexao.Carregar_Stored_Procedure(objSP);

            // The procedure must return at least one row with a Total column; any count above zero
            // means access.
            return Convert.ToInt16(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
        }
        public bool Possui_Acesso(clsDiretiva objDiretiva)
        {
            // Delegates to the static overload with this object's connection, and only this user's
            // ID is used.
            return Possui_Acesso(myConexao, this, objDiretiva);
        }
        /// <summary>
        /// Lets callers check a directive for any user that has its ID set, without loading the
        /// user.
        /// </summary>
        public static bool Possui_Acesso(CALTARIX.ConexaoSqlClient objConexao, clsUsuario usuario, clsDiretiva diretiva)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Possui_Acesso_Diretiva");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, diretiva.ID.ToString().ToUpper());
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, usuario.ID);
            objSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, diretiva.ID);
            objConexao.Carregar_Stored_Procedure(objSP);

            return Convert.ToInt16(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
        }
        public void Excluir_Acesso(clsMenu objMenu)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Excluir_Acesso_Menu");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper());
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }
        /// <summary>
        /// Unlike the grant overload, there is no ID or loaded check here, so Nome and Nome_Login
        /// are logged as they currently stand.
        /// </summary>
        public void Excluir_Acesso(clsDiretiva objDiretiva, clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Excluir_Acesso_Diretiva");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objDiretiva.ID.ToString().ToUpper());
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, objDiretiva.ID);
            myConexao.Executar_Stored_Procedure(objSP);

            /* Registrar Log de Evento */
            clsCALTARIX_Evento_Params_Full objEventParams = new clsCALTARIX_Evento_Params_Full();
            objEventParams.Fonte = Log_Params.Fonte;
            objEventParams.Info_Observacoes = Log_Params.Info_Observacoes;
            objEventParams.Documento = objDiretiva.Nome;
            objEventParams.Info_Chave = objDiretiva.ID;
            objEventParams.Info_Observacoes_XML.Add("Usuario_ID", ID);
            objEventParams.Info_Observacoes_XML.Add("Nome", Nome);
            objEventParams.Info_Observacoes_XML.Add("Login", Nome_Login);
            // The same event parameters as the grant are logged, but with the disabled event code.
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Seguranca_Diretiva_Desabilitada, objEventParams);
        }
        public void Requisicao_Compra_Adicionar_Usuario_Supervisionado(clsUsuario objUsuario)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Requisicao_Compra_Adicionar_Usuario_Supervisionado");
            // The passphrase is this supervisor's ID upper-cased, and the current session ID is
            // recorded with the link. The cached supervised-users list is not updated.
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString().ToUpper());
            objSP.Adicionar_Parametro("@curau_cuse_fkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@curau_autoriza_cuse_fkey", SqlDbType.Char, objUsuario.ID);
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }
        public void Requisicao_Compra_Excluir_Usuario_Supervisionado(clsUsuario objUsuario)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Requisicao_Compra_Excluir_Usuario_Supervisionado");
            // It must use the same passphrase as the add call. No session ID is sent for removal.
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString().ToUpper());
            objSP.Adicionar_Parametro("@curau_cuse_fkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@curau_autoriza_cuse_fkey", SqlDbType.Char, objUsuario.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }
        public void Requisicao_Compra_Adicionar_Grupo_Supervisionado(clsGrupo objGrupo)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Requisicao_Compra_Adicionar_Grupo_Supervisionado");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString().ToUpper());
            objSP.Adicionar_Parametro("@curag_cuse_fkey", SqlDbType.Char, ID);
            // Group keys are GUIDs here, so Guid.Parse throws a FormatException for an ID that is
            // not in GUID format.
            objSP.Adicionar_Parametro("@curag_autoriza_cgrp_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }
        public void Requisicao_Compra_Excluir_Grupo_Supervisionado(clsGrupo objGrupo)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsUsuario_Requisicao_Compra_Excluir_Grupo_Supervisionado");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString().ToUpper());
            objSP.Adicionar_Parametro("@curag_cuse_fkey", SqlDbType.Char, ID);
            // Mirrors the add call with the same passphrase and GUID parsing, but without a
            // session ID.
            objSP.Adicionar_Parametro("@curag_autoriza_cgrp_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));
            myConexao.Executar_Stored_Procedure(objSP);
        }
    }
}
