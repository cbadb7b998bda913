/*
 * Represents one user row and the rights attached to it. One of the Carregar methods fills it by
 * ID, code, employee code, login plus password, or PIN, and all of them pass the first result row
 * to _Carregar_Campos. Employee, default branch, customer, groups and supervised lists are then
 * fetched lazily the first time their property is read. The security methods grant, check and
 * revoke menu and directive access, and manage supervised purchase-requisition users and groups,
 * through stored procedures. Every query runs on myConexao, which this class does not declare, and
 * most methods need ID to be set or loaded first.
 */
using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BriveVan.Objetos
{
    public class clsUsuario : ClasseBase
    {
        #region Constantes privadas

        /// <summary>
        /// Passphrase given to DECRYPTBYPASSPHRASE when Carregar_Por_Login reads the password
        /// column back as text.
        /// </summary>
        private const string cntPassKey = "<PASS_KEY>";
        /// <summary>
        /// Passphrase for the PIN column, used by Carregar_Por_PIN and _PIN_Em_Uso when they
        /// decrypt and compare PINs.
        /// </summary>
        private const string cntPinKey = "<PIN_KEY>";
        /// <summary>
        /// Passphrase Pegar_ID_Logon_Automatico uses to encrypt the user's key into a logon token.
        /// </summary>
        private const string cntPassID = "<ID_KEY>";

        #endregion

        #region Campos privados

        /// <summary>
        /// Holds cuse_pkey. Carregar, the grants, the checks and the lazy loaders all key their
        /// queries on it.
        /// </summary>
        private string myID = string.Empty;        
        private string myCodigo = string.Empty;
        private string myNome = string.Empty;
        private string myNome_Login = string.Empty;
        private string mySenha = string.Empty;
        /// <summary>
        /// Employee key. An empty value means no employee, and it stops the Funcionario getter from
        /// querying.
        /// </summary>
        private string myEmpl_Fkey = string.Empty;
        private clsFuncionario myFuncionario = null;
        /// <summary>
        /// Default branch key, read from cuse_filial_default. The Filial_Padrao getter loads from
        /// it only while it is non-empty.
        /// </summary>
        private string myCuse_Filial_Default = string.Empty;
        private clsFilial myFilial_Padrao = null;
        private bool myPode_Alternar_Filiais = false;
        /// <summary>
        /// Customer key. An empty value makes Cliente return null without a query.
        /// </summary>
        private string myCuse_Cust_fkey = string.Empty;
        private clsCliente myCliente = null;
        /// <summary>
        /// Null means not fetched yet. An empty list means it was fetched and found no rows.
        /// </summary>
        private List<clsGrupo> myGrupos;
        private bool myPossui_Nivel_Gerencia = false;
        private bool myInativo = false;
        private bool myPode_Exportar_Dados_Grid = false;
        /// <summary>
        /// Filled only on the first read of Requisicao_Compra_Usuarios_Supervisionados, with each
        /// entry carrying just its ID.
        /// </summary>
        private List<clsUsuario> myRequisicao_Compra_Usuarios_Supervisionados;
        private List<clsGrupo> myRequisicao_Compra_Grupos_Supervisionados;

        #endregion

        #region Propriedades

        /// <summary>
        /// Read-only. Its only source is cuse_exportacao_grid, copied in by _Carregar_Campos.
        /// </summary>
        public bool Pode_Exportar_Dados_Grid
        {
            get
            {
                return this.myPode_Exportar_Dados_Grid;
            }

        }

        /// <summary>
        /// True when the trimmed cuse_stat equals "1". Any other value, including empty, reads as
        /// active.
        /// </summary>
        public bool Inativo
        {
            get
            {
                return this.myInativo;
            }
        }

        /// <summary>
        /// Loaded as true only when cuse_leve is exactly "99". The setter changes the in-memory
        /// value only, because Salvar stores nothing.
        /// </summary>
        public bool Possui_Nivel_Gerencia
        {
            get
            {
                return this.myPossui_Nivel_Gerencia;
            }
            set
            {
                this.myPossui_Nivel_Gerencia = value;
            }
        }

        public bool Pode_Alternar_Filiais
        {
            get
            {
                return this.myPode_Alternar_Filiais;
            }
            set
            {
                this.myPode_Alternar_Filiais = value;
            }
        }

        /// <summary>
        /// Lazily builds the branch from myCuse_Filial_Default and caches it. Later reads return
        /// the same object until the setter or _Carregar_Campos clears it.
        /// </summary>
        public clsFilial Filial_Padrao
        {
            get
            {
                if (this.myFilial_Padrao == null && this.myCuse_Filial_Default != string.Empty)
                {


                    // An open connection is reused, so the branch loads on it. Otherwise the
                    // branch gets its own connection from the connection string and closes it once
                    // loaded, leaving myConexao untouched.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myFilial_Padrao = new clsFilial(this.mySessao, this.myConexao);
                        this.myFilial_Padrao.ID = myCuse_Filial_Default;
                        this.myFilial_Padrao.Carregar();
                    }
                    else
                    {
                        this.myFilial_Padrao = new clsFilial(this.mySessao, this.myConexao.String_Conexao);
                        this.myFilial_Padrao.ID = myCuse_Filial_Default;
                        this.myFilial_Padrao.Carregar();
                        this.myFilial_Padrao.Conexao.Fechar();
                    }
                }

                return myFilial_Padrao;
            }
            // Keeps the stored key in step with the object. Assigning null clears the key, so the
            // getter will not reload the branch afterwards.
            set
            {
                myFilial_Padrao = value;
                if (value != null)
                    myCuse_Filial_Default = this.myFilial_Padrao.ID;
                else
                    myCuse_Filial_Default = String.Empty;
            }
        }

        public string Codigo
        {
            get
            {
                return this.myCodigo;
            }
            set
            {
                this.myCodigo = value;
            }
        }

        /// <summary>
        /// Same lazy pattern as Filial_Padrao, keyed on myEmpl_Fkey. For example, a key of "0001"
        /// and no cache loads the employee once, and later reads skip the database.
        /// </summary>
        public clsFuncionario Funcionario
        {
            get
            {
                if (this.myFuncionario == null && this.myEmpl_Fkey != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myFuncionario = new clsFuncionario(this.mySessao, this.myConexao);
                        this.myFuncionario.ID = this.myEmpl_Fkey;
                        this.myFuncionario.Carregar();
                    }
                    else
                    {
                        this.myFuncionario = new clsFuncionario(this.mySessao, this.myConexao.String_Conexao);
                        this.myFuncionario.ID = this.myEmpl_Fkey;
                        this.myFuncionario.Carregar();
                        this.myFuncionario.Conexao.Fechar();
                    }
                }

                return myFuncionario;
            }
            // Assigning an employee copies its ID into myEmpl_Fkey. Null clears the key, so the
            // getter then returns null without a query.
            set
            {
                myFuncionario = value;
                if (value != null)
                    myEmpl_Fkey = this.myFuncionario.ID;
                else
                    myEmpl_Fkey = String.Empty;
            }
        }

        public string Nome
        {
            get
            {
                return this.myNome;
            }
            set
            {
                this.myNome = value;
            }
        }

        /// <summary>
        /// Plain-text password that Carregar_Por_Login compares with the decrypted column.
        /// _Carregar_Campos never writes it.
        /// </summary>
        public string Senha
        {
            get
            {
                return this.mySenha;
            }
            set
            {
                this.mySenha = value;
            }
        }

        /// <summary>
        /// Matched against cuse_alia by Carregar_Por_Login. After a load it holds the trimmed
        /// column value.
        /// </summary>
        public string Nome_Login
        {
            get
            {
                return this.myNome_Login;
            }
            set
            {
                this.myNome_Login = value;
            }
        }

        /// <summary>
        /// Setting ID only replaces the key. Carregado and the cached employee, branch, customer
        /// and lists keep whatever they held, so reload after changing it.
        /// </summary>
        public string ID
        {
            get
            {
                return this.myID;
            }
            set
            {
                this.myID = value;
            }
        }

        /// <summary>
        /// Lazy customer load keyed on myCuse_Cust_fkey, with the same open-or-own-connection split
        /// as Filial_Padrao.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if (this.myCliente == null && this.myCuse_Cust_fkey != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCliente = new clsCliente(this.mySessao, this.myConexao);
                        this.myCliente.ID = this.myCuse_Cust_fkey;
                        this.myCliente.Carregar();
                    }
                    else
                    {
                        this.myCliente = new clsCliente(this.mySessao, this.myConexao.String_Conexao);
                        this.myCliente.ID = this.myCuse_Cust_fkey;
                        this.myCliente.Carregar();
                        this.myCliente.Conexao.Fechar();
                    }

                }

                return myCliente;
            }
            set
            {
                myCliente = value;
                if (value != null)
                    myCuse_Cust_fkey = this.myCliente.ID;
                else
                    myCuse_Cust_fkey = String.Empty;
            }
        }

        /// <summary>
        /// The first read queries with the ID current at that moment. Later ID changes are not
        /// reflected, because the list is never reset.
        /// </summary>
        public List<clsGrupo> Grupos
        {
            get
            {
                if (this.myGrupos == null)
                    _Carregar_Grupos();

                return this.myGrupos;
            }
        }

        /// <summary>
        /// Lazy list of users this user supervises for purchase requisitions, each holding only its
        /// ID.
        /// </summary>
        public List<clsUsuario> Requisicao_Compra_Usuarios_Supervisionados
        {
            get
            {
                if (this.myRequisicao_Compra_Usuarios_Supervisionados == null)
                    _Carregar_Requisicao_Compra_Usuarios_Supervisionados();

                return this.myRequisicao_Compra_Usuarios_Supervisionados;
            }
        }

        /// <summary>
        /// Lazy list of groups this user supervises for purchase requisitions, each holding only
        /// its ID.
        /// </summary>
        public List<clsGrupo> Requisicao_Compra_Grupos_Supervisionados
        {
            get
            {
                if (this.myRequisicao_Compra_Grupos_Supervisionados == null)
                    _Carregar_Requisicao_Compra_Grupos_Supervisionados();

                return this.myRequisicao_Compra_Grupos_Supervisionados;
            }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Builds a user with no session. Methods that read mySessao.ID, such as the supervised-add
        /// methods, need a session-bearing constructor.
        /// </summary>
        public clsUsuario() : base((clsSessao)null) { }

        public clsUsuario(string sString_Conexao) : base(null, sString_Conexao) { }

        /// <summary>
        /// Used by _Carregar_Requisicao_Compra_Usuarios_Supervisionados, so supervised users share
        /// the supervisor's connection.
        /// </summary>
        public clsUsuario(ConexaoSqlClient objConexao) : base(null, objConexao) { }

        public clsUsuario(clsSessao objSessao) : base(objSessao) { }

        public clsUsuario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsUsuario(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos públicos

        public void Salvar()
        {
        }

        /// <summary>
        /// Requires a non-blank ID and returns whether the procedure returned any row. Only the
        /// first row is applied, and an empty result leaves every field as it was.
        /// </summary>
        public bool Carregar()
        {
            if (this.myID.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure qry = new Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_ID");
            qry.Adicionar_Parametro("@ID", SqlDbType.Char, this.myID);

            try
            {
                // Any failure from the procedure is rethrown through Erros.Traduzir_Erro, so
                // callers see the translated exception.
                this.myConexao.Carregar_Stored_Procedure(qry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Tables[0] must exist. The row count gates both the field copy and the returned flag.
            if (qry.Retorno_DataSet.Tables[0].Rows.Count > 0)
                this._Carregar_Campos(qry.Retorno_DataSet);

            bool ret = qry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only on the success path. When the call throws, the earlier
            // throw skips this.
            qry.Retorno_DataSet.Dispose();
            qry = null;

            return ret;
        }

        public bool Carregar_Por_Codigo()
        {
            if (this.myCodigo.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CODIGO"));
            }

            Stored_Procedure qry = new Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_Codigo");
            qry.Adicionar_Parametro("@cuse_code", SqlDbType.Char, this.myCodigo);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(qry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (qry.Retorno_DataSet.Tables[0].Rows.Count > 0)
                this._Carregar_Campos(qry.Retorno_DataSet);

            bool ret = qry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            qry.Retorno_DataSet.Dispose();
            qry = null;

            return ret;
        }


        public bool Carregar_Por_Codigo_Funcionario()
        {
            if (this.myCodigo.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CODIGO"));
            }

            Stored_Procedure qry = new Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_Codigo_Funcionario");
            qry.Adicionar_Parametro("@cuse_code", SqlDbType.Char, this.myCodigo);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(qry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (qry.Retorno_DataSet.Tables[0].Rows.Count > 0)
                this._Carregar_Campos(qry.Retorno_DataSet);

            bool ret = qry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            qry.Retorno_DataSet.Dispose();
            qry = null;

            return ret;
        }

        /// <summary>
        /// Both login and password must be non-empty. The check is exact, so a password of spaces
        /// passes it. The password column is decrypted in SQL and compared in C#.
        /// </summary>
        public bool Carregar_Por_Login()
        {
            string sQry = String.Empty;
            DataSet dsQry = new DataSet();

            if (this.myNome_Login == String.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome_Login"));

            if (this.mySenha == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Senha"));

            // The alias goes in as a quoted literal, with quotes doubled by _Escapar_Sql. If
            // several rows share the alias, only the first is compared.
            sQry = String.Format("SELECT CAST(DECRYPTBYPASSPHRASE ('{0}', cuse_pass_evrano) AS VARCHAR(MAX)) AS Senha, * FROM CALTARIX_User WHERE cuse_alia = '{1}'",
             cntPassKey, _Escapar_Sql(this.myNome_Login));

            dsQry = myConexao.Carregar_DataSet(sQry);

            if (dsQry.Tables[0].Rows.Count > 0)
            {
                //Verifica se a senha confere...
                if (dsQry.Tables[0].Rows[0]["Senha"].ToString() == mySenha)
                {

                    this._Carregar_Campos(dsQry);

                    dsQry.Dispose();
                    dsQry = null;
                    return true;
                }
                else
                {
                    dsQry.Dispose();
                    dsQry = null;

                    return false;
                }
            }
            else
            {
                dsQry.Dispose();
                dsQry = null;

                return false;
            }
        }

        /// <summary>
        /// Loads whichever user's decrypted PIN equals sPIN, taking the first row if several match.
        /// No emptiness check is made, and a null sPIN is formatted as an empty literal.
        /// </summary>
        public bool Carregar_Por_PIN(string sPIN)
        {
            string sQry = String.Format("SELECT * FROM CALTARIX_User WHERE CAST(DECRYPTBYPASSPHRASE ('{0}', cuse_pass_pin) AS VARCHAR(MAX)) = '{1}'",
               cntPinKey, _Escapar_Sql(sPIN));

            // Unlike the Carregar methods, query errors here reach the caller without
            // Erros.Traduzir_Erro.
            DataSet dsQry = myConexao.Carregar_DataSet(sQry);

            if (dsQry.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(dsQry);
                dsQry.Dispose();
                return true;
            }
            else
            {
                dsQry.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Static listing with no translation of errors. The caller owns the returned DataSet and
        /// should dispose it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(sp);

            return sp.Retorno_DataSet;
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Doubles every single quote so the value stays inside its quoted literal: O'Neil becomes
        /// O''Neil. A null input returns null, which String.Format turns into an empty literal.
        /// </summary>
        private static string _Escapar_Sql(string sValor)
        {
            if (sValor == null)
                return null;

            return sValor.Replace("'", "''");
        }

        private bool _PIN_Em_Uso(string sPIN)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_executesql");
            sp.Adicionar_Parametro("@stmt", SqlDbType.NVarChar, String.Format("SELECT cuse_pkey FROM CALTARIX_User WHERE CAST(DECRYPTBYPASSPHRASE ('{0}', cuse_pass_pin) AS VARCHAR(MAX)) = @pin AND cuse_pkey <> @id", cntPinKey));
            // @pin is declared VARCHAR(6), matching the six-character PINs Gerar_PIN produces.
            sp.Adicionar_Parametro("@params", SqlDbType.NVarChar, "@pin VARCHAR(6), @id CHAR(10)");
            sp.Adicionar_Parametro("@pin", SqlDbType.VarChar, sPIN);
            // A null ID is sent as an empty string, so for an unsaved user every existing PIN
            // counts as taken.
            sp.Adicionar_Parametro("@id", SqlDbType.Char, this.ID ?? string.Empty);

            myConexao.Carregar_Stored_Procedure(sp);
            bool ret = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp.Retorno_DataSet.Dispose();

            return ret;
        }

        /// <summary>
        /// Copies the first row into the fields and marks the object loaded. It resets the cached
        /// employee, branch and customer so their getters reload against the new keys. Grupos and
        /// the supervised lists keep any earlier contents.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["cuse_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["cuse_code"].ToString();
            myNome_Login = dsQry.Tables[0].Rows[0]["cuse_alia"].ToString().Trim();
            myNome = dsQry.Tables[0].Rows[0]["cuse_desc"].ToString().Trim();

            myFuncionario = null;
            // Whitespace-only keys are stored as empty, which turns off lazy loading of the
            // employee.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cuse_empl_fkey"].ToString()))
                myEmpl_Fkey = dsQry.Tables[0].Rows[0]["cuse_empl_fkey"].ToString().Trim();
            else
                myEmpl_Fkey = string.Empty;

            // Must run before the next statement. The setter clears myCuse_Filial_Default, so in
            // the reverse order the loaded key would be wiped.
            Filial_Padrao = null;
            myCuse_Filial_Default = dsQry.Tables[0].Rows[0]["cuse_filial_default"].ToString().Trim();

            // Convert.ToBoolean throws on a DBNull value, so this column and cuse_exportacao_grid
            // must be non-null.
            myPode_Alternar_Filiais = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuse_alternar_filial"]);

            myCliente = null;
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cuse_cust_fkey"].ToString()))
                myCuse_Cust_fkey = dsQry.Tables[0].Rows[0]["cuse_cust_fkey"].ToString().Trim();
            else
                myCuse_Cust_fkey = string.Empty;

            // Compared without trimming, unlike cuse_stat. "99" gives true and "10" gives false.
            myPossui_Nivel_Gerencia = dsQry.Tables[0].Rows[0]["cuse_leve"].ToString() == "99";
            myInativo = dsQry.Tables[0].Rows[0]["cuse_stat"].ToString().Trim() == "1";

            myPode_Exportar_Dados_Grid = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuse_exportacao_grid"]);
        }

        /// <summary>
        /// Draws a number using bounds 1 and 999999 and brings it to six characters with
        /// Texto.Preencher_Zeros. It redraws while _PIN_Em_Uso reports a clash, then stores the PIN
        /// encrypted on this user's row and returns it in plain text. Needs ID set for both the
        /// clash check and the update.
        /// </summary>
        public string Gerar_PIN()
        {
            string myRet;
            do
            {
                // A draw such as 4217 is widened on the next line before the uniqueness check, so
                // the checked and stored forms are the same.
                myRet = EVRANO.Funcoes.Numeros.Gerar_Numero_Aleatorio(1, 999999).ToString();

                myRet = Texto.Preencher_Zeros(myRet, 6);
            } while (_PIN_Em_Uso(myRet));
            // The PIN holds only digits from the generator, so it is concatenated directly. The ID
            // goes through _Escapar_Sql.
            string sSQL = "UPDATE CALTARIX_User SET cuse_pass_pin = ENCRYPTBYPASSPHRASE('<PIN_KEY>', '" + myRet +
                "') WHERE cuse_Pkey = '" + _Escapar_Sql(this.ID) + "'";
            this.myConexao.Executar_Sql(sSQL);

            return myRet;
        }

        /// <summary>
        /// The list is assigned before the query runs. If the query throws, an empty list remains
        /// and the Grupos getter will not retry.
        /// </summary>
        private void _Carregar_Grupos()
        {
            this.myGrupos = new List<clsGrupo>();

            Stored_Procedure sp = new Stored_Procedure("sp_clsUsuario_Carregar_Grupos");
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.VarChar, this.ID);

            myConexao.Carregar_Stored_Procedure(sp);

            foreach (DataRow row in sp.Retorno_DataSet.Tables[0].Rows)
            {
                // Each group gets only its ID and no session. Callers must load a group themselves
                // to read anything else.
                clsGrupo Grupo = new clsGrupo((clsSessao)null);
                Grupo.ID = row["cusg_cgrp_fkey"].ToString();

                myGrupos.Add(Grupo);
            }
        }

        private void _Carregar_Requisicao_Compra_Usuarios_Supervisionados()
        {
            this.myRequisicao_Compra_Usuarios_Supervisionados = new List<clsUsuario>();

            StringBuilder sQry = new StringBuilder();
            sQry.Append("SELECT CAST(DECRYPTBYPASSPHRASE(CAST(curau_cuse_fkey AS VARCHAR(MAX)), curau_autoriza_cuse_fkey) AS VARCHAR(MAX)) AS Usuario ");
            sQry.Append("FROM CALTARIX_User_Requisition_Auth_User ");
            sQry.Append("WHERE curau_cuse_fkey = '" + _Escapar_Sql(this.ID) + "'");

            DataSet ds = myConexao.Carregar_DataSet(sQry.ToString());

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Shares this object's connection and has no session. Only ID is filled, so call
                // Carregar on an entry before reading its other fields.
                clsUsuario Usuario = new clsUsuario(this.myConexao);
                Usuario.ID = row["Usuario"].ToString();

                this.myRequisicao_Compra_Usuarios_Supervisionados.Add(Usuario);
            }
        }

        /// <summary>
        /// Same scheme as the supervised users: group keys are decrypted with the supervisor's key
        /// as passphrase, and each clsGrupo holds only its ID.
        /// </summary>
        private void _Carregar_Requisicao_Compra_Grupos_Supervisionados()
        {
            this.myRequisicao_Compra_Grupos_Supervisionados = new List<clsGrupo>();

            StringBuilder sQry = new StringBuilder();
            sQry.Append("SELECT CAST(DECRYPTBYPASSPHRASE(CAST(curag_cuse_fkey AS VARCHAR(MAX)), curag_autoriza_cgrp_fkey) AS VARCHAR(MAX)) AS Grupo ");
            sQry.Append("FROM CALTARIX_User_Requisition_Auth_Group ");
            sQry.Append("WHERE curag_cuse_fkey = '" + _Escapar_Sql(this.ID) + "'");

            DataSet ds = myConexao.Carregar_DataSet(sQry.ToString());

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                clsGrupo Grupo = new clsGrupo((clsSessao)null);
                Grupo.ID = row["Grupo"].ToString();

                this.myRequisicao_Compra_Grupos_Supervisionados.Add(Grupo);
            }
        }

        #endregion

        #region Métodos de segurança

        /// <summary>
        /// Encrypts the user's own key with cntPassID and returns it as text. CONVERT style 1 gives
        /// a hexadecimal string with a 0x prefix. It returns empty when no row matches, and each
        /// call can return a different string for the same user.
        /// </summary>
        public string Pegar_ID_Logon_Automatico()
        {
            if (this.myID.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            string sQry = string.Format("SELECT CONVERT(VARCHAR(MAX), ENCRYPTBYPASSPHRASE('{0}', cuse_pkey), 1) AS ID_Logon FROM CALTARIX_User WHERE cuse_pkey = '{1}'",
                cntPassID, _Escapar_Sql(myID));

            DataSet dsQry = myConexao.Carregar_DataSet(sQry);

            string myRet = string.Empty;

            if (dsQry.Tables[0].Rows.Count > 0)
            {
                myRet = dsQry.Tables[0].Rows[0]["ID_Logon"].ToString();
            }
            dsQry.Dispose();

            return myRet;
        }

        /// <summary>
        /// Asks the procedure for the latest sessa_id, then builds and loads a clsSessao that
        /// refers to this user and shares the connection. Returns null when the user has no
        /// session.
        /// </summary>
        public clsSessao Pegar_Ultima_Sessao()
        {
            if (this.myID.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsUsuario_Pegar_Ultima_Sessao");
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.myID);

            myConexao.Carregar_Stored_Procedure(sp);

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsSessao Sessao = new clsSessao(this, this.myConexao);
                Sessao.ID = sp.Retorno_DataSet.Tables[0].Rows[0]["sessa_id"].ToString();
                Sessao.Carregar();

                return Sessao;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The menu GUID, uppercased, is the passphrase. Possui_Acesso and Excluir_Acesso use the
        /// same uppercase form, so every grant, check and revoke for one menu uses the same
        /// passphrase. This overload checks neither ID nor Carregado.
        /// </summary>
        public void Conceder_Acesso(clsMenu objMenu)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsUsuario_Conceder_Acesso_Menu");
            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper());
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.myID);
            sp.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID);

            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Grants the directive, then logs a Seguranca_Diretiva_Habilitada event. The event is
        /// logged only if the grant succeeded, because a failing procedure throws first.
        /// </summary>
        public void Conceder_Acesso(clsDiretiva objDiretiva, clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (this.myID.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // A load is required because the event records Nome and Nome_Login, which are only
            // filled by a Carregar method.
            if (this.Carregado == false)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Esté método exige que o objeto esteja carregado para ser executado."));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsUsuario_Conceder_Acesso_Diretiva");
            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objDiretiva.ID.ToString().ToUpper());
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.myID);
            sp.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, objDiretiva.ID);

            myConexao.Executar_Stored_Procedure(sp);


            // Source and notes come from the caller. Document and key identify the directive, and
            // the user appears in the XML notes below.
            clsCALTARIX_Evento_Params_Full LogEvento_Params = new clsCALTARIX_Evento_Params_Full
            {
                Fonte = Log_Params.Fonte,
                Info_Observacoes = Log_Params.Info_Observacoes,
                Documento = objDiretiva.Nome,
                Info_Chave = objDiretiva.ID
            };

            LogEvento_Params.Info_Observacoes_XML.Add("Usuario_ID", this.ID);
            LogEvento_Params.Info_Observacoes_XML.Add("Nome", this.Nome);
            LogEvento_Params.Info_Observacoes_XML.Add("Login", this.Nome_Login);


            clsCALTARIX_Evento.Registrar_Evento(this.mySessao, this.myConexao, Eventos.eEventos.Seguranca_Diretiva_Habilitada, LogEvento_Params);



        }

        /// <summary>
        /// Reads Total from the first row and reports access when it is above zero. An empty result
        /// would fail on Rows[0].
        /// </summary>
        public bool Possui_Acesso(clsMenu objMenu)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsUsuario_Possui_Acesso_Menu");
            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper());
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID);

            myConexao.Carregar_Stored_Procedure(sp);

            return Convert.ToInt16(sp.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
        }

        public bool Possui_Acesso(clsDiretiva objDiretiva)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsUsuario_Possui_Acesso_Diretiva");
            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objDiretiva.ID.ToString().ToUpper());
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, objDiretiva.ID);

            myConexao.Carregar_Stored_Procedure(sp);

            return Convert.ToInt16(sp.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
        }

        /// <summary>
        /// Revokes with the same uppercase menu-ID passphrase used to grant. No event is logged,
        /// unlike the directive overload.
        /// </summary>
        public void Excluir_Acesso(clsMenu objMenu)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsUsuario_Excluir_Acesso_Menu");
            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objMenu.ID.ToString().ToUpper());
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.myID);
            sp.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, objMenu.ID);

            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Revokes and logs Seguranca_Diretiva_Desabilitada. Unlike Conceder_Acesso, it does not
        /// require a loaded user, so Nome and Login may be empty in the log.
        /// </summary>
        public void Excluir_Acesso(clsDiretiva objDiretiva, clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsUsuario_Excluir_Acesso_Diretiva");
            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, objDiretiva.ID.ToString().ToUpper());
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.myID);
            sp.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, objDiretiva.ID);

            myConexao.Executar_Stored_Procedure(sp);

            clsCALTARIX_Evento_Params_Full LogEvento_Params = new clsCALTARIX_Evento_Params_Full
            {
                Fonte = Log_Params.Fonte,
                Info_Observacoes = Log_Params.Info_Observacoes,
                Documento = objDiretiva.Nome,
                Info_Chave = objDiretiva.ID
            };

            LogEvento_Params.Info_Observacoes_XML.Add("Usuario_ID", this.ID);
            LogEvento_Params.Info_Observacoes_XML.Add("Nome", this.Nome);
            LogEvento_Params.Info_Observacoes_XML.Add("Login", this.Nome_Login);

            clsCALTARIX_Evento.Registrar_Evento(this.mySessao, this.myConexao, Eventos.eEventos.Seguranca_Diretiva_Desabilitada, LogEvento_Params);

        }

        /// <summary>
        /// The passphrase is this user's key uppercased, which
        /// _Carregar_Requisicao_Compra_Usuarios_Supervisionados later uses to decrypt. mySessao
        /// must be set, because its ID is sent.
        /// </summary>
        public void Requisicao_Compra_Adicionar_Usuario_Supervisionado(clsUsuario objUsuario)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsUsuario_Requisicao_Compra_Adicionar_Usuario_Supervisionado");
            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, this.myID.ToString().ToUpper());
            sp.Adicionar_Parametro("@curau_cuse_fkey", SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@curau_autoriza_cuse_fkey", SqlDbType.Char, objUsuario.ID);
            sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Removal sends no session ID, so a user built without a session can call it.
        /// </summary>
        public void Requisicao_Compra_Excluir_Usuario_Supervisionado(clsUsuario objUsuario)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsUsuario_Requisicao_Compra_Excluir_Usuario_Supervisionado");
            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, this.myID.ToString().ToUpper());
            sp.Adicionar_Parametro("@curau_cuse_fkey", SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@curau_autoriza_cuse_fkey", SqlDbType.Char, objUsuario.ID);

            myConexao.Executar_Stored_Procedure(sp);
        }

        public void Requisicao_Compra_Adicionar_Grupo_Supervisionado(clsGrupo objGrupo)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsUsuario_Requisicao_Compra_Adicionar_Grupo_Supervisionado");
            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, this.myID.ToString().ToUpper());
            sp.Adicionar_Parametro("@curag_cuse_fkey", SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@curag_autoriza_cgrp_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));
            sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Uses the same GUID parsing and uppercase-key passphrase as the add method, but sends no
        /// session ID.
        /// </summary>
        public void Requisicao_Compra_Excluir_Grupo_Supervisionado(clsGrupo objGrupo)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsUsuario_Requisicao_Compra_Excluir_Grupo_Supervisionado");
            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, this.myID.ToString().ToUpper());
            sp.Adicionar_Parametro("@curag_cuse_fkey", SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@curag_autoriza_cgrp_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));

            myConexao.Executar_Stored_Procedure(sp);
        }

        #endregion
    }
}
