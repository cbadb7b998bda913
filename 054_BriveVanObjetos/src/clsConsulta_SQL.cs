/*
 * Loads, saves, deletes and describes a saved SQL query record through stored procedures run on
 * the connection inherited from ClasseBase. Carregar reads the query row, then _Carregar_Campos
 * copies its columns into fields and pulls the query's parameter list, and each parameter loads
 * itself. Related menu, session and email objects are kept only as key strings and built on the
 * first property read, reusing the open connection or opening a short-lived one. Pegar_Caminho and
 * Gerar_Procedure depend on loaded state, and Gerar_Procedure recreates a database procedure named
 * by the first word of the stored T-SQL inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CALTARIX.Exceptions;
using System.Data;
using EVRANO;
using System.Data.SqlClient;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    public class clsConsulta_SQL : ClasseBase
    {
        #region Propriedades Públicas
        public string Codigo { get; set; } = String.Empty;
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Null until a load finds a row. _Carregar_Parametros replaces the whole list on each
        /// load, so a list reference taken from an earlier read no longer tracks the object.
        /// </summary>
        public List<clsConsulta_SQL_Parametro> Parametros
        {
            get { return myParametros; }
        }
        /// <summary>
        /// Chooses the stored procedure in Carregar_Todos_Disparador. Apenas_Importador has no
        /// branch there, so it returns null like any value not listed.
        /// </summary>
        public enum eCarregar_Todos_Filtro
        {
            Apenas_Disparador = 1,
            Apenas_Importador = 2,
            Apenas_Email = 3,
            Apenas_Disparador_e_Email = 4
        }
        public clsConsulta_SQL_Menu Consulta_SQL_Menu
        {
            get
            {
                // Lazy load that runs only when nothing is cached and a menu key is held. With an
                // open connection the menu shares it; otherwise the menu opens its own from the
                // connection string and closes it after loading, so the cached menu is left
                // holding a closed connection.
                if (myConsulta_SQL_Menu == null && mySqlqr_sqlqm_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConsulta_SQL_Menu = new clsConsulta_SQL_Menu(mySessao, myConexao);
                        myConsulta_SQL_Menu.ID = mySqlqr_sqlqm_id;
                        myConsulta_SQL_Menu.Carregar();
                    }
                    else
                    {
                        myConsulta_SQL_Menu = new clsConsulta_SQL_Menu(mySessao, myConexao.String_Conexao);
                        myConsulta_SQL_Menu.ID = mySqlqr_sqlqm_id;
                        myConsulta_SQL_Menu.Carregar();
                        myConsulta_SQL_Menu.Conexao.Fechar();
                    }
                }

                return myConsulta_SQL_Menu;
            }
            set
            {
                myConsulta_SQL_Menu = value;
                // Keeps the stored key in step with the object, so Salvar and later lazy reads use
                // the same menu.
                mySqlqr_sqlqm_id = myConsulta_SQL_Menu?.ID;
            }
        }

        public string Pivot_Layout_ID
        {
            get { return myPivot_Layout_ID; }
            set { myPivot_Layout_ID = value; }
        }
        public string Grid_Layout_ID
        {
            get { return myGrid_Layout_ID; }
            set { myGrid_Layout_ID = value; }
        }
        public int Colunas_Visiveis
        {
            get { return myColunas_Visiveis; }
            set { myColunas_Visiveis = value; }
        }

        public string Transact_SQL
        {
            get { return myTransact_SQL; }
            set { myTransact_SQL = value; }
        }
        public string Stored_Procedure
        {
            get
            {
                // Takes the text before the first space, e.g. "sp_Relatorio @a=1" gives
                // "sp_Relatorio". Leading spaces are not trimmed here as they are in
                // Gerar_Procedure, so " sp_X" gives an empty string.
                return myTransact_SQL.Split(' ')[0];
            }
        }
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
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
        public string Arquivo_RPT
        {
            get { return myArquivo_RPT; }
            set { myArquivo_RPT = value; }
        }
        public bool SYS_Default { get; set; }
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Same lazy pattern as Consulta_SQL_Menu, keyed by the creating session's ID and
                // built with the inherited user rather than the inherited session.
                if (mySessao_Criacao == null && mySqlqr_criacao_sessa_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = mySqlqr_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = mySqlqr_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                    mySqlqr_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    mySqlqr_criacao_sessa_id = String.Empty;
            }
        }
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Lazy read of the last modifying session. _Carregar_Campos resets it to null so
                // it follows the newly loaded key.
                if (mySessao_Alteracao == null && mySqlqr_alteracao_sessa_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = mySqlqr_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = mySqlqr_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }

                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null)
                    mySqlqr_alteracao_sessa_id = mySessao_Alteracao.ID;
                else
                    mySqlqr_alteracao_sessa_id = String.Empty;
            }
        }
        public clsEmail_Conta Email_Conta
        {
            get
            {
                // Tests the key with IsNullOrWhiteSpace, so a null or blank key skips loading and
                // the getter returns null.
                if (myEmail_Conta == null && !String.IsNullOrWhiteSpace(mySqlqr_emcon_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmail_Conta = new clsEmail_Conta(mySessao, myConexao);
                        myEmail_Conta.ID = mySqlqr_emcon_id;
                        myEmail_Conta.Carregar();
                    }
                    else
                    {
                        myEmail_Conta = new clsEmail_Conta(mySessao, myConexao.String_Conexao);
                        myEmail_Conta.ID = mySqlqr_emcon_id;
                        myEmail_Conta.Carregar();
                        myEmail_Conta.Conexao.Fechar();
                    }
                }

                return myEmail_Conta;
            }
            set
            {
                myEmail_Conta = value;
                if (value != null)
                    mySqlqr_emcon_id = myEmail_Conta.ID;
                else
                    mySqlqr_emcon_id = String.Empty;
            }
        }
        public clsEmail_Template Email_Template
        {

            get
            {
                // Same lazy pattern as Email_Conta. Salvar reads both properties, so a save can
                // trigger these loads.
                if (myEmail_Template == null && !String.IsNullOrWhiteSpace(mySqlqr_emtpl_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmail_Template = new clsEmail_Template(mySessao, myConexao);
                        myEmail_Template.ID = mySqlqr_emtpl_id;
                        myEmail_Template.Carregar();
                    }
                    else
                    {
                        myEmail_Template = new clsEmail_Template(mySessao, myConexao.String_Conexao);
                        myEmail_Template.ID = mySqlqr_emtpl_id;
                        myEmail_Template.Carregar();
                        myEmail_Template.Conexao.Fechar();
                    }
                }

                return myEmail_Template;
            }
            set
            {
                myEmail_Template = value;
                if (value != null)
                    mySqlqr_emtpl_id = myEmail_Template.ID;
                else
                    mySqlqr_emtpl_id = String.Empty;
            }
        }
        #endregion
        #region Atributos de Instância
        private List<clsConsulta_SQL_Parametro> myParametros;
        private string myID = String.Empty;
        private string myNome = String.Empty;
        private string myObservacoes = String.Empty;
        private string myTransact_SQL = String.Empty;
        private string myGrid_Layout_ID = String.Empty;
        private string myPivot_Layout_ID = String.Empty;
        /// <summary>
        /// Foreign key strings: String.Empty means no related record, and each one backs the lazy
        /// property of the same relation.
        /// </summary>
        private string mySqlqr_sqlqm_id = String.Empty;
        private clsConsulta_SQL_Menu myConsulta_SQL_Menu = null;
        private string myArquivo_RPT = String.Empty;
        /// <summary>
        /// Salvar sends this as TinyInt, so only values from 0 to 255 fit the parameter type.
        /// </summary>
        private int myColunas_Visiveis = 0;
        private string mySqlqr_criacao_sessa_id = String.Empty;
        private clsSessao mySessao_Criacao = null;
        private string mySqlqr_alteracao_sessa_id = String.Empty;
        private clsSessao mySessao_Alteracao = null;
        private string mySqlqr_emcon_id = String.Empty;
        private clsEmail_Conta myEmail_Conta = null;
        private string mySqlqr_emtpl_id = String.Empty;
        private clsEmail_Template myEmail_Template = null;
        #endregion
        #region Construtor e Destrutor
        public clsConsulta_SQL(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsConsulta_SQL(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {

        }
        public clsConsulta_SQL(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion
        #region Métodos de Banco de Dados
        private void Salvar()
        {

        }
        /// <summary>
        /// Inserts when no ID is held and updates otherwise; myID chooses the branch before
        /// anything is sent. Errors from the call are rethrown through Erros.Traduzir_Erro.
        /// </summary>
        public void Salvar(string sForcar_ID = "")
        {
            Stored_Procedure objStoredProcedure;

            if (string.IsNullOrWhiteSpace(myID))
            {
                objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Salvar_Inserir");
                // A forced ID must parse as a GUID, since Guid.Parse throws otherwise, and it is
                // stored in the GUID's standard hyphenated text form.
                if (sForcar_ID.IsNullOrWhiteSpace()) myID = Guid.NewGuid().ToString();
                else myID = Guid.Parse(sForcar_ID).ToString();

                // Only an insert sends the menu and freshly generated layout GUIDs; an update
                // leaves menu and layouts unchanged. Reading Consulta_SQL_Menu may query the
                // database, and its ID must parse as a GUID.
                objStoredProcedure.Adicionar_Parametro("@sqlqr_sqlqm_id", SqlDbType.UniqueIdentifier
                    , Guid.Parse(Consulta_SQL_Menu.ID), false);
                objStoredProcedure.Adicionar_Parametro("@sqlqr_grid_layout_id", SqlDbType.UniqueIdentifier
                    , Guid.NewGuid(), false);
                objStoredProcedure.Adicionar_Parametro("@sqlqr_pivot_layout_id", SqlDbType.UniqueIdentifier
                    , Guid.NewGuid(), false);
            }
            else
            {
                // An update keeps the existing ID, which is sent as @sqlqr_id below.
                objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Salvar_Atualizar");
            }

            objStoredProcedure.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier
                , Guid.Parse(myID), false);
            objStoredProcedure.Adicionar_Parametro("@sqlqr_nome", SqlDbType.VarChar
                , myNome, false);
            objStoredProcedure.Adicionar_Parametro("@sqlqr_observacoes", SqlDbType.VarChar
                , myObservacoes, false);
            objStoredProcedure.Adicionar_Parametro("@sqlqr_tsql", SqlDbType.VarChar
                , myTransact_SQL, false);
            objStoredProcedure.Adicionar_Parametro("@sqlqr_qtde", SqlDbType.TinyInt
                , myColunas_Visiveis, false);
            objStoredProcedure.Adicionar_Parametro("@sqlqr_rpt", SqlDbType.VarChar
                , myArquivo_RPT, false);
            objStoredProcedure.Adicionar_Parametro("@sqlqr_sys_default", SqlDbType.Bit
                , SYS_Default, false);
            // The inherited session's ID is sent as Int for every insert and update.
            objStoredProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int
                , mySessao.ID, false);
            // Account and template are saved only as a pair: if either getter returns null, both
            // columns are sent as DBNull.
            if (Email_Conta != null && Email_Template != null)
            {
                objStoredProcedure.Adicionar_Parametro("@sqlqr_emcon_id", SqlDbType.Int
                    , mySqlqr_emcon_id, false);
                objStoredProcedure.Adicionar_Parametro("@sqlqr_emtpl_id", SqlDbType.Int
                    , mySqlqr_emtpl_id, false);
            }
            else
            {
                objStoredProcedure.Adicionar_Parametro("@sqlqr_emcon_id", SqlDbType.Int
                    , DBNull.Value, false);
                objStoredProcedure.Adicionar_Parametro("@sqlqr_emtpl_id", SqlDbType.Int
                    , DBNull.Value, false);
            }
            objStoredProcedure.Adicionar_Parametro("@sqlqr_codigo", SqlDbType.VarChar
                , Codigo, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objStoredProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Returns true when the procedure finds a row and false otherwise; on false the fields
        /// keep their previous values. Throws a translated error when no ID is set.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_ID");
            objStoredProcedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }

            bool bRetorno = (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed here because its values were already copied into fields.
            objStoredProcedure.Retorno_DataSet.Dispose();
            objStoredProcedure = null;

            return bRetorno;
        }
        /// <summary>
        /// Reads only the first row. Each cached related object is set to null beside its new key
        /// so the lazy getters reload against the loaded keys instead of returning objects from an
        /// earlier load.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["sqlqr_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["sqlqr_nome"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["sqlqr_observacoes"].ToString();
            myTransact_SQL = dsQry.Tables[0].Rows[0]["sqlqr_tsql"].ToString();
            myGrid_Layout_ID = dsQry.Tables[0].Rows[0]["sqlqr_grid_layout_id"].ToString();
            myPivot_Layout_ID = dsQry.Tables[0].Rows[0]["sqlqr_pivot_layout_id"].ToString();
            // The TinyInt column is read through Convert.ToInt16 and then widened to int.
            myColunas_Visiveis = Convert.ToInt16(dsQry.Tables[0].Rows[0]["sqlqr_qtde"]);
            mySqlqr_sqlqm_id = dsQry.Tables[0].Rows[0]["sqlqr_sqlqm_id"].ToString();
            myArquivo_RPT = dsQry.Tables[0].Rows[0]["sqlqr_rpt"].ToString();
            myConsulta_SQL_Menu = null;
            SYS_Default = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sqlqr_sys_default"]);
            mySqlqr_criacao_sessa_id = dsQry.Tables[0].Rows[0]["sqlqr_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            mySqlqr_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["sqlqr_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
            mySqlqr_emcon_id = dsQry.Tables[0].Rows[0]["sqlqr_emcon_id"].ToString();
            myEmail_Conta = null;
            mySqlqr_emtpl_id = dsQry.Tables[0].Rows[0]["sqlqr_emtpl_id"].ToString();
            myEmail_Template = null;
            Codigo = dsQry.Tables[0].Rows[0]["sqlqr_codigo"].ToString();
            // A NULL date becomes DateTime.MinValue, the same value a never-loaded object reports.
            if (!dsQry.Tables[0].Rows[0]["sqlqr_data_criacao"].Equals(DBNull.Value))
                Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sqlqr_data_criacao"]);
            else Data_Criacao = DateTime.MinValue;

            if (!dsQry.Tables[0].Rows[0]["sqlqr_data_alteracao"].Equals(DBNull.Value))
                Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sqlqr_data_alteracao"]);
            else Data_Alteracao = DateTime.MinValue;

            // Parameters load last, because each parameter gets this object as its owner and its
            // load needs myID already set.
            _Carregar_Parametros();
        }
        /// <summary>
        /// Costs one query for the list plus one Carregar per parameter. Each row supplies only the
        /// formula, and together with the back-reference that is what the parameter loads from.
        /// </summary>
        private void _Carregar_Parametros()
        {
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_Parametros");
            objStoredProcedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);

                myParametros = new List<clsConsulta_SQL_Parametro>();

                foreach (DataRow objRow in objStoredProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    clsConsulta_SQL_Parametro objConsulta_SQL_Parametro = new clsConsulta_SQL_Parametro(mySessao, myConexao);
                    objConsulta_SQL_Parametro.Consulta_SQL = this;
                    objConsulta_SQL_Parametro.Formula = objRow["sqlpr_formula"].ToString();
                    objConsulta_SQL_Parametro.Carregar();
                    myParametros.Add(objConsulta_SQL_Parametro);
                }
            }
            catch (Exception e)
            {

                throw Erros.Traduzir_Erro(e);
            }
        }
        /// <summary>
        /// Deletes by ID only and leaves the in-memory fields as they were.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Excluir");
            objStoredProcedure.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier
                , Guid.Parse(myID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        /// <summary>
        /// Builds a breadcrumb from the query's menu up to the root. For example, menu "Vendas"
        /// under "Relatorios" in schema "Comercial" gives "Vendas &gt;", then "Relatorios &gt;
        /// Vendas &gt;", then "[COMERCIAL]: Relatorios &gt; Vendas &gt;".
        /// </summary>
        public string Pegar_Caminho()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // Loads on demand because the menu key comes from the stored row.
            if (!myCarregado) Carregar();

            clsConsulta_SQL_Menu objConsulta_SQL_Menu = this.Consulta_SQL_Menu;
            string sLang = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            string sRetorno;
            // If the current UI culture has no description entry, the lookup throws and pt-BR is
            // used instead, both here and for every ancestor in the loop below.
            try
            {
                sRetorno = objConsulta_SQL_Menu.Descricao[sLang].Nome + " >";
            }
            catch
            {
                sLang = "pt-BR";
                sRetorno = objConsulta_SQL_Menu.Descricao[sLang].Nome + " >";
            }

            while (true)
            {
                if (objConsulta_SQL_Menu.Menu_Pai != null)
                {
                    objConsulta_SQL_Menu = objConsulta_SQL_Menu.Menu_Pai;
                    sRetorno = objConsulta_SQL_Menu.Descricao[sLang].Nome + " > " + sRetorno;
                }
                else
                {
                    // The root menu's schema name closes the walk, upper-cased and in brackets.
                    sRetorno = "[" + objConsulta_SQL_Menu.Menu_SQL_Esquema.Descricao[sLang].Nome.ToUpper() + "]: " + sRetorno;
                    break;
                }
            }

            return sRetorno;
        }
        /// <summary>
        /// Always reloads first so the parameter list and T-SQL match the database. It then drops
        /// and recreates the procedure named by the first word of the trimmed T-SQL, with
        /// sTSQL_Procedure as its body.
        /// </summary>
        public void Gerar_Procedure(string sTSQL_Procedure)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Carregar();

            string sProcedure = myTransact_SQL.Trim().Split(' ')[0];
            StringBuilder sbProcedure = new StringBuilder();

            sbProcedure.Append("CREATE PROCEDURE " + sProcedure + " ");
            if (myParametros.Count > 0)
            {
                sbProcedure.Append("(");
                foreach (clsConsulta_SQL_Parametro objParametro in myParametros)
                {
                    // Each parameter becomes a tab, its Formula, a space, its Formula_TSQL and a
                    // trailing comma, each on its own line.
                    sbProcedure.AppendLine("\t" + objParametro.Formula + " " + objParametro.Formula_TSQL + ",");
                }
                // Removes the last three characters, which are the final comma and the
                // two-character line break AppendLine writes where Environment.NewLine is "\r\n".
                // The closing parenthesis then follows the last parameter directly.
                sbProcedure.Remove(sbProcedure.Length - 3, 3);
                sbProcedure.AppendLine(")");
            }
            else sbProcedure.AppendLine(string.Empty);


            sbProcedure.AppendLine("AS");
            sbProcedure.AppendLine(sTSQL_Procedure);
            sbProcedure.AppendLine("RETURN");

            // The drop and the create share one transaction; any failure rolls both back and
            // rethrows the original exception untranslated.
            myConexao.Transacao_Begin();
            try
            {
                Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Gerar_Procedure_Excluir");
                objStoredProcedure.Adicionar_Parametro("@Procedure", SqlDbType.VarChar, myTransact_SQL.Trim().Split(' ')[0], false);
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
                myConexao.Executar_Sql(sbProcedure.ToString());
                myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }
        /// <summary>
        /// Static and runs on the passed connection. The returned DataSet is left for the caller to
        /// dispose.
        /// </summary>
        public static DataSet Carregar_Todos_Disparador(ConexaoSqlClient objConexao, eCarregar_Todos_Filtro Filtro)
        {
            Stored_Procedure objStoredProcedure;

            if (Filtro == eCarregar_Todos_Filtro.Apenas_Disparador)
                objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_Todos_Disparador");
            else if (Filtro == eCarregar_Todos_Filtro.Apenas_Email)
                objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_Todos_Email");
            else if (Filtro == eCarregar_Todos_Filtro.Apenas_Disparador_e_Email)
                objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_Todos_Disparador_Email");
            else
                return null;

            objConexao.Carregar_Stored_Procedure(objStoredProcedure);
            return objStoredProcedure.Retorno_DataSet;

        }
        public void Conceder_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Conceder_Acesso_Usuario");
            objStoredProcedure.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, myID.ToString().ToUpper(), false);
            objStoredProcedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            objStoredProcedure.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            myConexao.Executar_Stored_Procedure(objStoredProcedure);
        }
        /// <summary>
        /// Group variant: the group ID must parse as a GUID, while user IDs are sent as Char.
        /// </summary>
        public void Conceder_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Conceder_Acesso_Grupo");
            objStoredProcedure.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, myID.ToString().ToUpper(), false);
            objStoredProcedure.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID), false);
            objStoredProcedure.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            myConexao.Executar_Stored_Procedure(objStoredProcedure);
        }
        /// <summary>
        /// Reverses Conceder_Acesso for one user and sends the same parameter set.
        /// </summary>
        public void Excluir_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Excluir_Acesso_Usuario");
            objStoredProcedure.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, myID.ToString().ToUpper(), false);
            objStoredProcedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            objStoredProcedure.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            myConexao.Executar_Stored_Procedure(objStoredProcedure);
        }
        /// <summary>
        /// Group counterpart of the revoke above, with the same GUID requirement on the group ID.
        /// </summary>
        public void Excluir_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Excluir_Acesso_Grupo");
            objStoredProcedure.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, myID.ToString().ToUpper(), false);
            objStoredProcedure.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID), false);
            objStoredProcedure.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            myConexao.Executar_Stored_Procedure(objStoredProcedure);
        }

        #endregion
    }
}
