/*
 * Represents a saved SQL query record and covers loading it through stored procedures, saving it
 * as an insert or an update, deleting it, managing access grants, and building the query's stored
 * procedure from its T-SQL call and parameter list. Related objects (menu folder, creating and
 * altering sessions, e-mail account and template) are kept as raw ids and loaded lazily on first
 * read. That load reuses the shared connection when it is open and uses a short-lived one
 * otherwise. Exportar writes the record, the procedure definition and the parameters to an XML
 * file; Ler_Exportacao reads such a file back, and Importar recreates the record, its parameters
 * and a renamed procedure inside one transaction. Parametros is only filled by Carregar, so
 * Carregar must run first. Exportar, Ler_Exportacao and Importar return the translated exception,
 * while Salvar, Carregar, Excluir and Gerar_Procedure throw.
 */
namespace BriveVan.Objetos
{
    #region 'Imports'

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Threading;
    using CALTARIX;
    using CALTARIX.Exceptions;
    using CALTARIX.Extensions;

    #endregion

    public class clsConsulta_SQL : ClasseBase
    {
        #region 'Constantes'

        /// <summary>
        /// Extension appended by Exportar to the chosen file name; the written file is path plus
        /// name plus this extension.
        /// </summary>
        public const string cnt_Extensao_Exportacao = ".cpdconsulta";

        /// <summary>
        /// Table names that Exportar gives to the first two result tables and that Ler_Exportacao
        /// and Importar look up by name, so both sides depend on the same values.
        /// </summary>
        public const string cnt_Tabela_Exportacao_Consulta = "Consulta";
        public const string cnt_Tabela_Exportacao_Parametros = "Parametros";

        #endregion

        #region 'Enumeradores'
        /// <summary>
        /// Selects which listing procedure Carregar_Todos_Disparador runs; Apenas_Importador has no
        /// procedure there, so that value makes it return null.
        /// </summary>
        public enum eCarregar_Todos_Filtro : int
        {
            Apenas_Disparador =1,
            Apenas_Importador = 2,
            Apenas_Email = 3,
            Apenas_Disparador_e_Email = 4
        }
        #endregion

        #region 'Campos'

        /// <summary>
        /// Backing fields for the persisted columns; ID holds a GUID string, and an empty ID means
        /// the record has not been inserted yet, which is how Salvar chooses insert over update.
        /// </summary>
        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string myObservacoes = string.Empty;
        private string myTransact_SQL = string.Empty;
        private string myGrid_Layout_ID = string.Empty;
        private string myPivot_Layout_ID = string.Empty;

        /// <summary>
        /// Cached folder object; null means not loaded yet, and the getter fills it from
        /// mySqlqr_sqlqm_id.
        /// </summary>
        private clsConsulta_SQL_Menu myConsulta_SQL_Menu;
        private int myColunas_Visiveis;

        /// <summary>
        /// Raw folder id, kept in step with myConsulta_SQL_Menu by its setter and taken from the
        /// row by _Carregar_Campos.
        /// </summary>
        private string mySqlqr_sqlqm_id = string.Empty;
        private string myArquivo_RPT = string.Empty;
        
        /// <summary>
        /// Raw session ids from the row; Sessao_Criacao and Sessao_Alteracao load the sessions from
        /// them on first read.
        /// </summary>
        private string mySqlqr_criacao_sessa_id = string.Empty;
        private string mySqlqr_alteracao_sessa_id = string.Empty;

        /// <summary>
        /// Filled only by _Carregar_Parametros, so it stays null until Carregar has found a row.
        /// </summary>
        private List<clsConsulta_SQL_Parametro> myParametros;

        private clsSessao mySessao_Criacao;
        private clsSessao mySessao_Alteracao;

        /// <summary>
        /// The e-mail account and template are held like the sessions: a raw id plus a lazily
        /// loaded object, both reset whenever the row is reloaded.
        /// </summary>
        private string mySqlqr_emcon_id = string.Empty;
        private clsEmail_Conta myEmail_Conta;

        private string mySqlqr_emtpl_id = string.Empty;
        private clsEmail_Template myEmail_Template;
        #endregion

        #region 'Propriedades'

        public List<clsConsulta_SQL_Parametro> Parametros
        {
            get
            {
                return myParametros;
            }
        }

        /// <summary>
        /// Loads the folder on first read when an id is known. If the shared connection is open the
        /// child uses it, so the load runs inside any current transaction; otherwise the child gets
        /// its own connection from the connection string, closed right after loading. The cached
        /// object is returned until the setter or _Carregar_Campos replaces it.
        /// </summary>
        public clsConsulta_SQL_Menu Consulta_SQL_Menu
        {
            get 
            {
                if (myConsulta_SQL_Menu == null)
                {
                    if (mySqlqr_sqlqm_id != string.Empty)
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
                }

                return myConsulta_SQL_Menu;
            }

            // Keeps the raw id in step with the object, so Salvar and later reads see the same
            // folder.
            set
            {
                myConsulta_SQL_Menu = value;
                mySqlqr_sqlqm_id = myConsulta_SQL_Menu?.ID;
            }
        }
        
        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Layout ids are only read from the row; Salvar never sends these values and on insert
        /// passes fresh GUIDs instead.
        /// </summary>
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

        /// <summary>
        /// Saved as a TinyInt, so the value has to stay within 0 to 255.
        /// </summary>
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
            get { return myTransact_SQL.Split(' ')[0]; }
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

        /// <summary>
        /// DateTime.MinValue marks a missing date, both by default and when the column is DBNull.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
        
        /// <summary>
        /// Same lazy load as Consulta_SQL_Menu, but the session is built with myUsuario; an empty
        /// id returns null without a query.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null)
                {
                    if (mySqlqr_criacao_sessa_id != string.Empty)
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
                }

                return mySessao_Criacao;
            }

            // Null clears the raw id to empty, so the getter does not try to load again.
            set
            {
                mySessao_Criacao = value;

                if (value != null)
                {
                    mySqlqr_criacao_sessa_id = mySessao_Criacao.ID;
                }
                else
                {
                    mySqlqr_criacao_sessa_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// Mirrors Sessao_Criacao for the altering session id.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null)
                {
                    if (mySqlqr_alteracao_sessa_id != string.Empty)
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
                }

                return mySessao_Alteracao;
            }

            set
            {
                mySessao_Alteracao = value;

                if (value != null)
                {
                    mySqlqr_alteracao_sessa_id = mySessao_Alteracao.ID;
                }
                else
                {
                    mySqlqr_alteracao_sessa_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// A null, empty or whitespace id counts as absent, so a record without an e-mail account
        /// returns null without touching the database.
        /// </summary>
        public clsEmail_Conta Email_Conta
        {
            get
            {
                if (myEmail_Conta == null)
                {
                    if (!mySqlqr_emcon_id.IsNullOrWhiteSpace())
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
                }

                return myEmail_Conta;
            }

            set
            {
                myEmail_Conta = value;

                if (value != null)
                {
                    mySqlqr_emcon_id = myEmail_Conta.ID;
                }
                else
                {
                    mySqlqr_emcon_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// Loads the template exactly as Email_Conta loads the account.
        /// </summary>
        public clsEmail_Template Email_Template
        {
            get
            {
                if (myEmail_Template == null)
                {
                    if (!mySqlqr_emtpl_id.IsNullOrWhiteSpace())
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
                }

                return myEmail_Template;
            }

            set
            {
                myEmail_Template = value;

                if (value != null)
                {
                    mySqlqr_emtpl_id = myEmail_Template.ID;
                }
                else
                {
                    mySqlqr_emtpl_id = string.Empty;
                }
            }
        }
        #endregion

        #region 'Construtores'

        /// <summary>
        /// The constructors pass the session and, optionally, a connection string or an existing
        /// connection to the base class. Passing an existing connection is how Importar makes the
        /// new record use the connection it opened a transaction on.
        /// </summary>
        public clsConsulta_SQL(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsConsulta_SQL(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsConsulta_SQL(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region 'Aparencia'

        /// <summary>
        /// Grid appearance flags, saved as bit columns by Salvar and copied from an export file by
        /// Importar.
        /// </summary>
        public bool Aparencia_Exibir_AutoFiltro { get; set; }

        public bool Aparencia_Exibir_PainelBusca { get; set; }

        public bool Aparencia_Exibir_PainelGrupo { get; set; }

        public bool Aparencia_Exibir_LinhaVertical { get; set; }

        public bool Aparencia_Exibir_LinhaHorizontal { get; set; }

        public bool Aparencia_Zebrar { get; set; }

        public bool Aparencia_LarguraAuto { get; set; }

        #endregion

        #region 'Métodos Públicos'
        /// <summary>
        /// Sends every field as a procedure parameter and runs the insert or the update on the
        /// shared connection, translating any database error before throwing it.
        /// </summary>
        public void Salvar(string sForcar_ID = "")
        {
            Stored_Procedure objStored_Procedure;
            
            // An empty ID selects the insert procedure. The ID is then generated, or taken from
            // sForcar_ID, which Guid.Parse normalises to the lower-case hyphenated form and
            // rejects with a FormatException before anything is written.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objStored_Procedure = new Stored_Procedure("sp_clsConsulta_SQL_Salvar_Inserir");

                if (sForcar_ID.IsNullOrWhiteSpace())
                {
                    myID = Guid.NewGuid().ToString();
                }
                else
                {
                    myID = Guid.Parse(sForcar_ID).ToString();
                }
                                
                // An insert needs a folder: Consulta_SQL_Menu must return an object whose ID
                // parses as a GUID.
                objStored_Procedure.Adicionar_Parametro("@sqlqr_sqlqm_id", SqlDbType.UniqueIdentifier, Guid.Parse(Consulta_SQL_Menu.ID), false);
                // New records get fresh grid and pivot layout ids rather than the Grid_Layout_ID
                // and Pivot_Layout_ID values.
                objStored_Procedure.Adicionar_Parametro("@sqlqr_grid_layout_id", SqlDbType.UniqueIdentifier, Guid.NewGuid(), false);
                objStored_Procedure.Adicionar_Parametro("@sqlqr_pivot_layout_id", SqlDbType.UniqueIdentifier, Guid.NewGuid(), false);
            }
            else
            {
                objStored_Procedure= new Stored_Procedure("sp_clsConsulta_SQL_Salvar_Atualizar");
            }
            
            objStored_Procedure.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_nome", SqlDbType.VarChar, myNome, false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_observacoes", SqlDbType.VarChar, myObservacoes, false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_tsql", SqlDbType.VarChar, myTransact_SQL, false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_qtde", SqlDbType.TinyInt, myColunas_Visiveis, false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_rpt", SqlDbType.VarChar, myArquivo_RPT, false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_sys_default", SqlDbType.Bit, SYS_Default, false);
            // The current session's id goes as @sessa_id on every save, whether insert or update.
            objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);

            // Reading these properties may load both objects from the database. The ids are sent
            // only when both resolve; otherwise both columns are written as DBNull, so a record
            // keeps an account only together with a template.
            if (Email_Conta != null && Email_Template != null)
            {
                objStored_Procedure.Adicionar_Parametro("@sqlqr_emcon_id",SqlDbType.Int, mySqlqr_emcon_id, false);
                objStored_Procedure.Adicionar_Parametro("@sqlqr_emtpl_id", SqlDbType.Int, mySqlqr_emtpl_id, false);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@sqlqr_emcon_id", SqlDbType.Int, DBNull.Value, false);
                objStored_Procedure.Adicionar_Parametro("@sqlqr_emtpl_id", SqlDbType.Int, DBNull.Value, false);
            }

            objStored_Procedure.Adicionar_Parametro("@sqlqr_codigo", SqlDbType.VarChar, Codigo, false);

            objStored_Procedure.Adicionar_Parametro("@sqlqr_visual_autofiltro", SqlDbType.Bit, Aparencia_Exibir_AutoFiltro, false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_visual_painelbusca", SqlDbType.Bit, Aparencia_Exibir_PainelBusca, false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_visual_painelgrupo", SqlDbType.Bit, Aparencia_Exibir_PainelGrupo, false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_visual_linhavertical", SqlDbType.Bit, Aparencia_Exibir_LinhaVertical, false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_visual_linhahorizontal", SqlDbType.Bit, Aparencia_Exibir_LinhaHorizontal, false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_visual_zebrar", SqlDbType.Bit, Aparencia_Zebrar, false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_visual_larguraauto", SqlDbType.Bit, Aparencia_LarguraAuto, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Exporta a consulta (tabela de consulta + parâmetros) para um arquivo .cpdconsulta.
        /// </summary>
        public Exception Exportar(string sCaminho, string sNome_Arquivo)
        {
            // Every outcome is returned rather than thrown: an Exception or null. A record without
            // an ID fails before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Exportar");
            objStoredProcedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                // The export procedure has to return at least two tables: the record first, with
                // Procedure_Nome and Procedure_Definicao, and the parameters second.
                myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new Exception("Consulta não encontrada.");
                }

                // A null definition means the named procedure does not exist in this database, so
                // no file is written.
                if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0].IsNull("Procedure_Definicao"))
                {
                    return new Exception(string.Format(
                        "A procedure [{0}] desta consulta não existe no banco. Abra a consulta no editor e grave o T-SQL antes de exportar.",
                        objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["Procedure_Nome"]));
                }

                // Renaming the tables gives the file the names that Ler_Exportacao and Importar
                // look for.
                objStoredProcedure.Retorno_DataSet.Tables[0].TableName = cnt_Tabela_Exportacao_Consulta;
                objStoredProcedure.Retorno_DataSet.Tables[1].TableName = cnt_Tabela_Exportacao_Parametros;

                // Adds a trailing backslash when it is missing, e.g. C:\dados and rel give
                // C:\dados\rel.cpdconsulta.
                if (sCaminho.CALTARIX_Pegar_Direita(1) != @"\")
                {
                    sCaminho = sCaminho + @"\";
                }

                // WriteSchema stores the column types with the data, so ReadXml restores them
                // instead of reading every value as text.
                objStoredProcedure.Retorno_DataSet.WriteXml(sCaminho + sNome_Arquivo + cnt_Extensao_Exportacao, XmlWriteMode.WriteSchema);
            }
            catch (Exception Ex)
            {
                return Erros.Traduzir_Erro(Ex);
            }

            return null;
        }

        /// <summary>
        /// Lê o arquivo de exportação e devolve o DataSet completo (consulta + parâmetros).
        /// </summary>
        public static Exception Ler_Exportacao(string sArquivo, out DataSet dsExportacao)
        {
            // The out DataSet is assigned only when every check passes, so callers get null on any
            // failure.
            dsExportacao = null;

            if (!System.IO.File.Exists(sArquivo))
            {
                return new Exception("Arquivo [" + sArquivo + "] não encontrado.");
            }

            try
            {
                DataSet dsArquivo = new DataSet();
                dsArquivo.ReadXml(sArquivo);

                // The file must hold a Consulta table with at least one row and an sqlqr_tsql
                // column; the Parametros table is optional, and Importar allows it to be missing
                // too.
                if (!dsArquivo.Tables.Contains(cnt_Tabela_Exportacao_Consulta)
                    || dsArquivo.Tables[cnt_Tabela_Exportacao_Consulta].Rows.Count == 0)
                {
                    return new Exception("O arquivo não contém uma consulta do BI Explorer.");
                }

                if (!dsArquivo.Tables[cnt_Tabela_Exportacao_Consulta].Columns.Contains("sqlqr_tsql"))
                {
                    return new Exception("O arquivo está incompleto: não traz o T-SQL da consulta.");
                }

                dsExportacao = dsArquivo;
            }
            catch (Exception Ex)
            {
                return Erros.Traduzir_Erro(Ex);
            }

            return null;
        }

        /// <summary>
        /// Cria a consulta exportada em outra base: guarda o registro na pasta indicada,
        /// reescreve o T-SQL para a procedure nova e recria a procedure com a definição
        /// original lida do arquivo.
        /// </summary>
        /// <param name="dsExportacao">DataSet lido pelo método <see cref="Ler_Exportacao"/>.</param>
        /// <param name="objPasta">Pasta de destino (ja existente na base atual).</param>
        /// <param name="sCodigo">Código da consulta na base atual.</param>
        /// <param name="sNome">Nome da consulta.</param>
        /// <param name="sID_Novo">ID da consulta (GUID).</param>
        /// <param name="sProcedure_Nova">Nome da procedure nesta base.</param>
        /// <returns>Null em caso de sucesso; a exceção traduzida, em caso de erro.</returns>
        public Exception Importar(DataSet dsExportacao, clsConsulta_SQL_Menu objPasta, string sCodigo,
            string sNome, string sID_Novo, string sProcedure_Nova)
        {
            // All argument checks run before the transaction opens, so a rejected call writes
            // nothing.
            if (dsExportacao == null || !dsExportacao.Tables.Contains(cnt_Tabela_Exportacao_Consulta))
            {
                return Erros.Traduzir_Erro(new ParametroInvalido_Exception("dsExportacao"));
            }

            if (objPasta == null || string.IsNullOrWhiteSpace(objPasta.ID))
            {
                return Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPasta"));
            }

            if (string.IsNullOrWhiteSpace(sNome))
            {
                return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }

            if (string.IsNullOrWhiteSpace(sID_Novo))
            {
                return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (string.IsNullOrWhiteSpace(sProcedure_Nova))
            {
                return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Procedure"));
            }

            try
            {
                // Only the first row of the Consulta table is used.
                DataRow drConsulta = dsExportacao.Tables[cnt_Tabela_Exportacao_Consulta].Rows[0];

                string sProcedureOrigem = _Exportacao_Texto(drConsulta, "Procedure_Nome");
                string sDefinicao = _Exportacao_Texto(drConsulta, "Procedure_Definicao");

                // The stored call is trimmed and its procedure name swapped, e.g. "sp_old @a, @b"
                // with sp_new becomes "sp_new @a, @b".
                string sTSQL = _Exportacao_Texto(drConsulta, "sqlqr_tsql").Trim();
                sTSQL = Trocar_Procedure_Da_Chamada(sTSQL, sProcedure_Nova);

                // Everything from here to the commit runs in one transaction on the shared
                // connection; the catch rolls it back if it is still open.
                myConexao.Transacao_Begin();

                // A separate object builds the new record on the same connection, so its saves and
                // the parameter saves share the transaction. This instance is pointed at the new
                // record only after the commit.
                clsConsulta_SQL objConsulta = new clsConsulta_SQL(mySessao, myConexao);
                // Setting the folder also sets the raw folder id that Salvar parses on insert.
                objConsulta.Consulta_SQL_Menu = objPasta;
                objConsulta.Nome = sNome.Trim();
                objConsulta.Codigo = sCodigo == null ? string.Empty : sCodigo.Trim();
                objConsulta.Observacoes = _Exportacao_Texto(drConsulta, "sqlqr_observacoes");
                objConsulta.Transact_SQL = sTSQL;
                objConsulta.Arquivo_RPT = _Exportacao_Texto(drConsulta, "sqlqr_rpt");
                // Missing columns or DBNull fall back to defaults: 0 for numbers and, for the
                // appearance flags, the new object's current value, which is false. No e-mail
                // account or template is set, so Salvar writes both as DBNull.
                objConsulta.Colunas_Visiveis = _Exportacao_Inteiro(drConsulta, "sqlqr_qtde", 0);
                objConsulta.Aparencia_Exibir_AutoFiltro = _Exportacao_Booleano(drConsulta, "sqlqr_visual_autofiltro", objConsulta.Aparencia_Exibir_AutoFiltro);
                objConsulta.Aparencia_Exibir_PainelBusca = _Exportacao_Booleano(drConsulta, "sqlqr_visual_painelbusca", objConsulta.Aparencia_Exibir_PainelBusca);
                objConsulta.Aparencia_Exibir_PainelGrupo = _Exportacao_Booleano(drConsulta, "sqlqr_visual_painelgrupo", objConsulta.Aparencia_Exibir_PainelGrupo);
                objConsulta.Aparencia_Exibir_LinhaVertical = _Exportacao_Booleano(drConsulta, "sqlqr_visual_linhavertical", objConsulta.Aparencia_Exibir_LinhaVertical);
                objConsulta.Aparencia_Exibir_LinhaHorizontal = _Exportacao_Booleano(drConsulta, "sqlqr_visual_linhahorizontal", objConsulta.Aparencia_Exibir_LinhaHorizontal);
                objConsulta.Aparencia_Zebrar = _Exportacao_Booleano(drConsulta, "sqlqr_visual_zebrar", objConsulta.Aparencia_Zebrar);
                objConsulta.Aparencia_LarguraAuto = _Exportacao_Booleano(drConsulta, "sqlqr_visual_larguraauto", objConsulta.Aparencia_LarguraAuto);

                // Forcing sID_Novo makes the insert use that GUID, so the caller knows the id in
                // advance; a value that is not a GUID throws and rolls back.
                objConsulta.Salvar(sID_Novo);

                if (string.IsNullOrWhiteSpace(objConsulta.ID))
                {
                    throw new Exception("A consulta não foi gravada.");
                }

                // Each exported parameter row becomes a new parameter linked to the new record,
                // with its type cast from the stored integer to the parameter type enum.
                if (dsExportacao.Tables.Contains(cnt_Tabela_Exportacao_Parametros))
                {
                    foreach (DataRow drParametro in dsExportacao.Tables[cnt_Tabela_Exportacao_Parametros].Rows)
                    {
                        clsConsulta_SQL_Parametro objParametro = new clsConsulta_SQL_Parametro(mySessao, myConexao);
                        objParametro.Consulta_SQL = objConsulta;
                        objParametro.Formula = _Exportacao_Texto(drParametro, "sqlpr_formula");
                        objParametro.Nome = _Exportacao_Texto(drParametro, "sqlpr_nome");
                        objParametro.Descricao = _Exportacao_Texto(drParametro, "sqlpr_descricao");
                        objParametro.Tipo = (clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados)_Exportacao_Inteiro(drParametro, "sqlpr_tipo", 0);
                        objParametro.Valor_Padrao = _Exportacao_Texto(drParametro, "sqlpr_valor_padrao");
                        objParametro.Tamanho = _Exportacao_Inteiro(drParametro, "sqlpr_tamanho", 0);
                        objParametro.Precisao = _Exportacao_Inteiro(drParametro, "sqlpr_precisao", 0);

                        objParametro.Salvar();
                    }
                }

                // Any failure while recreating the procedure reaches the catch below, which rolls
                // back the open transaction.
                Criar_Procedure_Importada(sProcedureOrigem, sProcedure_Nova, sDefinicao);

                myConexao.Transacao_Commit(false);

                // After the commit this instance takes the new id and reloads, so the caller sees
                // the imported record with its parameters.
                myID = objConsulta.ID;
                Carregar();
            }
            catch (Exception Ex)
            {
                if (myConexao.Em_Transacao)
                {
                    myConexao.Transacao_Rollback();
                }

                return Erros.Traduzir_Erro(Ex);
            }

            return null;
        }

        /// <summary>
        /// Expects the call already trimmed, because a leading space would make the whole call
        /// count as arguments. An empty call yields just the new name.
        /// </summary>
        private static string Trocar_Procedure_Da_Chamada(string sChamada, string sProcedure_Nova)
        {
            if (string.IsNullOrWhiteSpace(sChamada))
            {
                return sProcedure_Nova;
            }

            int iEspaco = sChamada.IndexOf(' ');

            // Sem argumentos: a chamada é a procedure sozinha.
            if (iEspaco < 0)
            {
                return sProcedure_Nova;
            }

            // Substring keeps the space itself, so "sp_old @a" with sp_new gives "sp_new @a".
            return sProcedure_Nova + sChamada.Substring(iEspaco);
        }

        /// <summary>
        /// Recria a procedure a partir da definição do arquivo, apenas com o nome trocado.
        /// O corpo é reaproveitado como veio.
        /// </summary>
        private void Criar_Procedure_Importada(string sProcedure_Origem, string sProcedure_Nova, string sDefinicao)
        {
            // Both the definition and the source name are required; the thrown exception reaches
            // Importar's catch, which rolls back.
            if (string.IsNullOrWhiteSpace(sDefinicao) || string.IsNullOrWhiteSpace(sProcedure_Origem))
            {
                throw new Exception("O arquivo não traz a procedure da consulta. Exporte a consulta novamente na base de origem.");
            }

            // Only the first case-insensitive occurrence of the source name is replaced, e.g.
            // "CREATE PROCEDURE sp_A @x int AS ..." with sp_A renamed to sp_B becomes "CREATE
            // PROCEDURE sp_B @x int AS ...". Later mentions of the old name in the body stay as
            // they are.
            int iPosicao = sDefinicao.IndexOf(sProcedure_Origem, StringComparison.OrdinalIgnoreCase);

            if (iPosicao < 0)
            {
                throw new Exception("A definição da procedure [" + sProcedure_Origem + "] no arquivo não bate com o nome dela.");
            }

            string sTSQLProcedure = sDefinicao.Substring(0, iPosicao)
                + sProcedure_Nova
                + sDefinicao.Substring(iPosicao + sProcedure_Origem.Length);

            // Any procedure already holding the new name is dropped through the helper procedure
            // before the CREATE runs, so importing again under the same name replaces it.
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsConsulta_SQL_Gerar_Procedure_Excluir");
            objStoredProcedure.Adicionar_Parametro("@Procedure", SqlDbType.VarChar, sProcedure_Nova, false);
            myConexao.Executar_Stored_Procedure(objStoredProcedure);

            myConexao.Executar_Sql(sTSQLProcedure);
        }

        /// <summary>
        /// A missing column or DBNull gives the fallback, so files whose tables lack some columns
        /// still import.
        /// </summary>
        private static string _Exportacao_Texto(DataRow drLinha, string sColuna)
        {
            if (!drLinha.Table.Columns.Contains(sColuna) || drLinha.IsNull(sColuna))
            {
                return string.Empty;
            }

            return drLinha[sColuna].ToString();
        }

        /// <summary>
        /// Convert.ToInt32 throws on text that is not a number, which aborts the import through
        /// Importar's catch.
        /// </summary>
        private static int _Exportacao_Inteiro(DataRow drLinha, string sColuna, int iPadrao)
        {
            if (!drLinha.Table.Columns.Contains(sColuna) || drLinha.IsNull(sColuna))
            {
                return iPadrao;
            }

            return Convert.ToInt32(drLinha[sColuna]);
        }

        /// <summary>
        /// Convert.ToBoolean accepts a bool, or the strings "True" and "False" in any case; other
        /// text throws.
        /// </summary>
        private static bool _Exportacao_Booleano(DataRow drLinha, string sColuna, bool bPadrao)
        {
            if (!drLinha.Table.Columns.Contains(sColuna) || drLinha.IsNull(sColuna))
            {
                return bPadrao;
            }

            return Convert.ToBoolean(drLinha[sColuna]);
        }

        /// <summary>
        /// Throws when ID is empty or the query fails. When no row matches it returns false and
        /// leaves every field untouched; otherwise it returns true after filling the fields and
        /// reloading the parameters.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed after its values have been copied into the fields.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies row 0 into the fields. DBNull columns read through ToString become empty strings,
        /// which the lazy getters treat as no related object.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow drQry = dsQry.Tables[0].Rows[0];

            // Set before the parameter load, so a failure there still leaves the object marked as
            // loaded.
            myCarregado = true;

            myID = drQry["sqlqr_id"].ToString();
            myNome = drQry["sqlqr_nome"].ToString();
            myObservacoes = drQry["sqlqr_observacoes"].ToString();
            myTransact_SQL = drQry["sqlqr_tsql"].ToString();
            myGrid_Layout_ID = drQry["sqlqr_grid_layout_id"].ToString();
            myPivot_Layout_ID = drQry["sqlqr_pivot_layout_id"].ToString();
            // sqlqr_qtde must be non-null, since Convert.ToInt16 of DBNull throws
            // InvalidCastException.
            myColunas_Visiveis = Convert.ToInt16(drQry["sqlqr_qtde"]);
            mySqlqr_sqlqm_id = drQry["sqlqr_sqlqm_id"].ToString();
            myArquivo_RPT = drQry["sqlqr_rpt"].ToString();
            // Cached related objects are cleared so their getters reload from the new ids instead
            // of returning objects from a previous record.
            myConsulta_SQL_Menu = null;
            SYS_Default = Convert.ToBoolean(drQry["sqlqr_sys_default"]);

            mySqlqr_criacao_sessa_id = drQry["sqlqr_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;

            mySqlqr_alteracao_sessa_id = drQry["sqlqr_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;

            mySqlqr_emcon_id = drQry["sqlqr_emcon_id"].ToString();
            myEmail_Conta = null;
            
            mySqlqr_emtpl_id = drQry["sqlqr_emtpl_id"].ToString();
            myEmail_Template = null;

            Codigo = drQry["sqlqr_codigo"].ToString();

            // A DBNull date becomes DateTime.MinValue, the same marker a new object starts with.
            if(!drQry["sqlqr_data_criacao"].Equals(DBNull.Value))
            {
                Data_Criacao = Convert.ToDateTime(drQry["sqlqr_data_criacao"]);
            }
            else
            {
                Data_Criacao = DateTime.MinValue;
            }

            if(!drQry["sqlqr_data_alteracao"].Equals(DBNull.Value))
            {
                Data_Alteracao = Convert.ToDateTime(drQry["sqlqr_data_alteracao"]);
            }
            else
            {
                Data_Alteracao = DateTime.MinValue;
            }
            
            // The appearance columns must be non-null, since Convert.ToBoolean of DBNull throws.
            Aparencia_Exibir_AutoFiltro = Convert.ToBoolean(drQry["sqlqr_visual_autofiltro"]);
            Aparencia_Exibir_PainelBusca = Convert.ToBoolean(drQry["sqlqr_visual_painelbusca"]);
            Aparencia_Exibir_PainelGrupo = Convert.ToBoolean(drQry["sqlqr_visual_painelgrupo"]);
            Aparencia_Exibir_LinhaVertical = Convert.ToBoolean(drQry["sqlqr_visual_linhavertical"]);
            Aparencia_Exibir_LinhaHorizontal = Convert.ToBoolean(drQry["sqlqr_visual_linhahorizontal"]);
            Aparencia_Zebrar = Convert.ToBoolean(drQry["sqlqr_visual_zebrar"]);
            Aparencia_LarguraAuto = Convert.ToBoolean(drQry["sqlqr_visual_larguraauto"]);
            
            // Loading the parameters comes last: one more round-trip for the list plus one per
            // parameter.
            _Carregar_Parametros();            
        }

        /// <summary>
        /// Rebuilds Parametros from scratch each time. The procedure lists this record's
        /// parameters, and each one is identified by its formula and then loaded on its own.
        /// </summary>
        private void _Carregar_Parametros()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_Parametros");

            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // The list is replaced only after the listing query succeeds; a failure while
                // loading a parameter leaves a partly filled list in place.
                myParametros = new List<clsConsulta_SQL_Parametro>();

                foreach (DataRow drParametro in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    clsConsulta_SQL_Parametro objConsulta_SQL_Parametro = new clsConsulta_SQL_Parametro(mySessao, myConexao);
                    objConsulta_SQL_Parametro.Consulta_SQL = this;
                    objConsulta_SQL_Parametro.Formula = drParametro["sqlpr_formula"].ToString();                    
                    objConsulta_SQL_Parametro.Carregar();

                    myParametros.Add(objConsulta_SQL_Parametro);
                }
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Runs the delete procedure by id; the fields, including ID, keep their values afterwards.
        /// </summary>
        public void Excluir()
        {
            if(string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_SQL_Excluir");
            objStored_Procedure.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Builds a readable location such as "[FINANCE]: Reports &gt; Sales &gt;". It starts with
        /// the record's folder name, prepends each parent up to the root, and finally adds the root
        /// schema's upper-cased name in brackets.
        /// </summary>
        public string Pegar_Caminho()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            
            // Loads the record when needed, so the folder id is known.
            if(!myCarregado)
            {
                Carregar();
            }

            string sCaminho = string.Empty;
            clsConsulta_SQL_Menu objMenu = Consulta_SQL_Menu;

            // The UI culture is tried first; if that lookup throws, pt-BR is used for the whole
            // path. Only this first lookup is guarded, so a parent or schema that lacks the chosen
            // culture throws.
            string sCulture = Thread.CurrentThread.CurrentUICulture.Name;

            try
            {
                sCaminho = objMenu.Descricao[sCulture].Nome + " >";
            }
            catch
            {
                sCulture = "pt-BR";
                sCaminho = objMenu.Descricao[sCulture].Nome + " >";
            }
            
            // Walks up Menu_Pai until it is null, leaving objMenu at the root, whose schema names
            // the prefix; e.g. "Sales >" under Reports becomes "Reports > Sales >".
            while (true)
            {
                if (objMenu.Menu_Pai == null)
                {
                    break;
                }

                objMenu = objMenu.Menu_Pai;
                sCaminho = objMenu.Descricao[sCulture].Nome + " > " + sCaminho;
            }

            sCaminho = "[" + objMenu.Menu_SQL_Esquema.Descricao[sCulture].Nome.ToUpper() + "]: " + sCaminho;

            return sCaminho;
        }

        /// <summary>
        /// Rebuilds the query's stored procedure with sTSQL_Procedure as the body. The header takes
        /// the name from the stored call and one line per loaded parameter; the old procedure is
        /// then dropped and the new one created.
        /// </summary>
        public void Gerar_Procedure(string sTSQL_Procedure)
        {
            if(string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Reloading first refreshes the call and the parameter list the header is built from.
            Carregar();

            string sNome = myTransact_SQL.Trim().Split(' ')[0]; 
            StringBuilder sbTSQL = new StringBuilder();
            
            sbTSQL.Append("CREATE PROCEDURE " + sNome + " ");

            if(myParametros.Count > 0)
            {
                sbTSQL.Append("(");

                foreach (clsConsulta_SQL_Parametro objConsulta_SQL_Parametro in myParametros)
                {
                    // Each line is a tab, the parameter's Formula, a space, its Formula_TSQL and a
                    // comma, ended by a line break.
                    sbTSQL.AppendLine("\t" + objConsulta_SQL_Parametro.Formula + " " + objConsulta_SQL_Parametro.Formula_TSQL + ",");
                }

                // With the two-character Windows line break, removing three characters drops the
                // comma and line break after the last parameter, just before the closing
                // parenthesis.
                sbTSQL.Remove(sbTSQL.Length - 3, 3);
                sbTSQL.AppendLine(")");
            }
            else
            {
                // With no parameters, the header ends with just a line break after the name.
                sbTSQL.AppendLine(string.Empty);
            }

            sbTSQL.AppendLine("AS");
            sbTSQL.AppendLine(sTSQL_Procedure);
            sbTSQL.AppendLine("RETURN");

            // Dropping and creating share one transaction; on failure it is rolled back and the
            // original exception is rethrown untranslated.
            myConexao.Transacao_Begin();

            try
            {
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_SQL_Gerar_Procedure_Excluir");
                objStored_Procedure.Adicionar_Parametro("@Procedure", SqlDbType.VarChar, myTransact_SQL.Trim().Split(' ')[0], false);

                myConexao.Executar_Stored_Procedure(objStored_Procedure);
                myConexao.Executar_Sql(sbTSQL.ToString());

                myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Runs the listing procedure chosen by Filtro on the given connection and returns its
        /// DataSet; Apenas_Importador, or any other value, returns null without a query.
        /// </summary>
        public static DataSet Carregar_Todos_Disparador(ConexaoSqlClient objConexao, eCarregar_Todos_Filtro Filtro)
        {
            Stored_Procedure objStored_Procedure;

            if (Filtro == eCarregar_Todos_Filtro.Apenas_Disparador)
            {
                objStored_Procedure = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_Todos_Disparador");
            }
            else if (Filtro == eCarregar_Todos_Filtro.Apenas_Email)
            {
                objStored_Procedure = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_Todos_Email");
            }
            else if(Filtro == eCarregar_Todos_Filtro.Apenas_Disparador_e_Email)
            {
                objStored_Procedure = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_Todos_Disparador_Email");
            }
            else
            {
                return null;
            }

            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            return objStored_Procedure.Retorno_DataSet;
        }

        public void Conceder_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_SQL_Conceder_Acesso_Usuario");

            objStored_Procedure.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, myID.ToString().ToUpper(), false);
            objStored_Procedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }

        /// <summary>
        /// Same grant for a group, whose ID must parse as a GUID.
        /// </summary>
        public void Conceder_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_SQL_Conceder_Acesso_Grupo");

            objStored_Procedure.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, myID.ToString().ToUpper(), false);
            objStored_Procedure.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID), false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }

        /// <summary>
        /// Removes a user's grant, with the same three parameters as the matching Conceder_Acesso.
        /// </summary>
        public void Excluir_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_SQL_Excluir_Acesso_Usuario");

            objStored_Procedure.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, myID.ToString().ToUpper(), false);
            objStored_Procedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }

        /// <summary>
        /// Removes a group's grant; the group ID must parse as a GUID.
        /// </summary>
        public void Excluir_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_SQL_Excluir_Acesso_Grupo");

            objStored_Procedure.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, myID.ToString().ToUpper(), false);
            objStored_Procedure.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID), false);
            objStored_Procedure.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }
        #endregion
    }
}
