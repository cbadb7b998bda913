/*
 * Represents a saved SQL query record. The record is loaded through stored procedures into fields,
 * saved as an insert or an update, and deleted. The same record can have access granted and
 * revoked for users and groups, can generate the stored procedure its T-SQL calls, and can move
 * between databases as an XML file. Related objects (menu folder, creating and changing sessions,
 * e-mail account and template) are kept as id strings and loaded lazily on first read, either over
 * the shared open connection or over a new connection that is closed afterwards. Carregar fills
 * the fields and then rebuilds the parameter list, which stays null until a load succeeds. Export
 * goes Exportar → file → Ler_Exportacao → Importar, and Importar writes the record, its parameters
 * and a renamed procedure in one transaction before loading the new record into this instance.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Xml;

namespace BriveVan.Objetos
{
    public class clsConsulta_SQL : ClasseBase
    {
        /// <summary>
        /// Appended by Exportar to the file name; for example path "C:\Temp" and name "Vendas" give
        /// "C:\Temp\Vendas.cpdconsulta".
        /// </summary>
        public const string cnt_Extensao_Exportacao = ".cpdconsulta";
        /// <summary>
        /// Table names given to the export DataSet before it is written; Ler_Exportacao and
        /// Importar look the tables up by these names, so changing one stops files written with the
        /// other name from being read.
        /// </summary>
        public const string cnt_Tabela_Exportacao_Consulta = "Consulta";
        public const string cnt_Tabela_Exportacao_Parametros = "Parametros";

        /// <summary>
        /// Selects which stored procedure Carregar_Todos_Disparador runs; Apenas_Importador has no
        /// branch there and makes it return null.
        /// </summary>
        public enum eCarregar_Todos_Filtro
        {
            Apenas_Disparador = 1,
            Apenas_Importador = 2,
            Apenas_Email = 3,
            Apenas_Disparador_e_Email = 4
        }

        /// <summary>
        /// Written as sqlqr_codigo by Salvar and read back by _Carregar_Campos; Importar fills it
        /// from its sCodigo argument, trimmed, or empty when that argument is null.
        /// </summary>
        public string Codigo { get; set; } = string.Empty;
        /// <summary>
        /// Empty until loaded or saved; Salvar uses emptiness to choose insert or update, and
        /// Carregar, Excluir, Exportar, Pegar_Caminho and Gerar_Procedure throw or return an error
        /// without it. It must parse as a GUID wherever it is sent.
        /// </summary>
        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string myObservacoes = string.Empty;
        private string myTransact_SQL = string.Empty;
        private string myGrid_Layout_ID = string.Empty;
        private string myPivot_Layout_ID = string.Empty;
        /// <summary>
        /// Each mySqlqr_* id is kept even when its object is not loaded, and the matching property
        /// loads the object from it on first read; _Carregar_Campos sets the ids and clears the
        /// cached objects so the next read reloads.
        /// </summary>
        private string mySqlqr_sqlqm_id = string.Empty;
        private clsConsulta_SQL_Menu myConsulta_SQL_Menu = null;
        private string myArquivo_RPT = string.Empty;
        /// <summary>
        /// Sent as TinyInt in Salvar, so the stored range is 0 to 255; read back with
        /// Convert.ToInt16.
        /// </summary>
        private int myColunas_Visiveis = 0;
        private string mySqlqr_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        private string mySqlqr_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        private string mySqlqr_emcon_id = string.Empty;
        private clsEmail_Conta myEmail_Conta = null;
        private string mySqlqr_emtpl_id = string.Empty;
        private clsEmail_Template myEmail_Template = null;

        /// <summary>
        /// Parâmetros que a consulta tem para filtro na execução.
        /// </summary>
        private System.Collections.Generic.List<clsConsulta_SQL_Parametro> myParametros;
        /// <summary>
        /// Null until Carregar finds a row, because the list is created only in
        /// _Carregar_Parametros; each load replaces the whole list instead of adding to it.
        /// </summary>
        public System.Collections.Generic.List<clsConsulta_SQL_Parametro> Parametros
        {
            get
            {
                return myParametros;
            }
        }

        /// <summary>
        /// Folder the query sits in. The first read loads it when an id is known: with the
        /// connection open the folder shares that connection and any transaction on it, otherwise
        /// it gets its own connection from the connection string, which is closed right after
        /// Carregar.
        /// </summary>
        public clsConsulta_SQL_Menu Consulta_SQL_Menu
        {
            get
            {
                if (myConsulta_SQL_Menu == null && mySqlqr_sqlqm_id != string.Empty)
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
                // Keeps the id in step with the object, so Salvar sends the new folder's id on
                // insert.
                mySqlqr_sqlqm_id = myConsulta_SQL_Menu?.ID;
            }
        }

        public string Pivot_Layout_ID
        {
            get
            {
                return myPivot_Layout_ID;
            }
            set
            {
                myPivot_Layout_ID = value;
            }
        }

        public string Grid_Layout_ID
        {
            get
            {
                return myGrid_Layout_ID;
            }
            set
            {
                myGrid_Layout_ID = value;
            }
        }

        public int Colunas_Visiveis
        {
            get
            {
                return myColunas_Visiveis;
            }
            set
            {
                myColunas_Visiveis = value;
            }
        }

        public string Transact_SQL
        {
            get
            {
                return myTransact_SQL;
            }
            set
            {
                myTransact_SQL = value;
            }
        }

        public string Stored_Procedure
        {
            get
            {
                // First token of the T-SQL up to the first space, e.g. "sp_Vendas @ini, @fim"
                // gives "sp_Vendas"; no trimming is done here, so text starting with a space
                // yields an empty string, while Gerar_Procedure trims before splitting.
                return myTransact_SQL.Split(' ')[0];
            }
        }

        public string Observacoes
        {
            get
            {
                return myObservacoes;
            }
            set
            {
                myObservacoes = value;
            }
        }

        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = value;
            }
        }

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
        /// DateTime.MinValue is what _Carregar_Campos assigns when the column is DBNull.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        public string Arquivo_RPT
        {
            get
            {
                return myArquivo_RPT;
            }
            set
            {
                myArquivo_RPT = value;
            }
        }

        public bool SYS_Default { get; set; }

        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Session that created the record, loaded lazily like Consulta_SQL_Menu but built with the
        /// base class's user instead of the session; the setter stores an empty id for null so the
        /// getter does not try to load.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && mySqlqr_criacao_sessa_id != string.Empty)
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
                    mySqlqr_criacao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Session of the last change; same lazy load and setter rule as Sessao_Criacao.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && mySqlqr_alteracao_sessa_id != string.Empty)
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
                    mySqlqr_alteracao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Loaded lazily from its id; the check uses IsNullOrWhiteSpace, so a whitespace-only id
        /// also skips loading. Salvar reads this property and Email_Template, so a save may open a
        /// connection just to load them.
        /// </summary>
        public clsEmail_Conta Email_Conta
        {
            get
            {
                if (myEmail_Conta == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySqlqr_emcon_id))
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
                    mySqlqr_emcon_id = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern as Email_Conta; Salvar sends the account and template ids only when
        /// both resolve to objects.
        /// </summary>
        public clsEmail_Template Email_Template
        {
            get
            {
                if (myEmail_Template == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySqlqr_emtpl_id))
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
                    mySqlqr_emtpl_id = string.Empty;
            }
        }

        /// <summary>
        /// Display options for the result grid, saved as Bit columns; in Importar each keeps its
        /// default false when the file lacks the column.
        /// </summary>
        public bool Aparencia_Exibir_AutoFiltro { get; set; }
        public bool Aparencia_Exibir_PainelBusca { get; set; }
        public bool Aparencia_Exibir_PainelGrupo { get; set; }
        public bool Aparencia_Exibir_LinhaVertical { get; set; }
        public bool Aparencia_Exibir_LinhaHorizontal { get; set; }
        public bool Aparencia_Zebrar { get; set; }
        public bool Aparencia_LarguraAuto { get; set; }

        /// <summary>
        /// The three constructors pass through to ClasseBase: session only, session with a
        /// connection string, or session with an existing connection whose open state the lazy
        /// properties check.
        /// </summary>
        public clsConsulta_SQL(clsSessao objSessao) : base(objSessao) { }
        public clsConsulta_SQL(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsConsulta_SQL(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar()
        {

        }

        /// <summary>
        /// Inserts when myID is empty and updates otherwise. sForcar_ID is used only on insert:
        /// empty gives a new random GUID, otherwise it must parse as a GUID (FormatException if
        /// not) and is stored in Guid.ToString's default form, so a braced uppercase GUID becomes
        /// lowercase hyphenated text without braces.
        /// </summary>
        public void Salvar(string sForcar_ID = "")
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsConsulta_SQL_Salvar_Inserir");
                if (sForcar_ID.IsNullOrWhiteSpace())
                    myID = Guid.NewGuid().ToString();
                else
                    myID = Guid.Parse(sForcar_ID).ToString();

                // Insert-only parameters: the folder must be set with a GUID id, and grid and
                // pivot layouts receive fresh GUIDs, so the update branch never changes the stored
                // layout ids.
                objSP.Adicionar_Parametro("@sqlqr_sqlqm_id", SqlDbType.UniqueIdentifier, Guid.Parse(Consulta_SQL_Menu.ID), false);

                objSP.Adicionar_Parametro("@sqlqr_grid_layout_id", SqlDbType.UniqueIdentifier, Guid.NewGuid(), false);

                objSP.Adicionar_Parametro("@sqlqr_pivot_layout_id", SqlDbType.UniqueIdentifier, Guid.NewGuid(), false);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsConsulta_SQL_Salvar_Atualizar");
            }

            objSP.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            objSP.Adicionar_Parametro("@sqlqr_nome", SqlDbType.VarChar, myNome, false);

            objSP.Adicionar_Parametro("@sqlqr_observacoes", SqlDbType.VarChar, myObservacoes, false);

            objSP.Adicionar_Parametro("@sqlqr_tsql", SqlDbType.VarChar, myTransact_SQL, false);

            objSP.Adicionar_Parametro("@sqlqr_qtde", SqlDbType.TinyInt, myColunas_Visiveis, false);

            objSP.Adicionar_Parametro("@sqlqr_rpt", SqlDbType.VarChar, myArquivo_RPT, false);

            objSP.Adicionar_Parametro("@sqlqr_sys_default", SqlDbType.Bit, SYS_Default, false);

            // The current session's id is recorded as the one doing the save.
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);

            // Both the account and the template must resolve for either id to be sent; if one is
            // missing both go as DBNull, so the pair is stored together or not at all.
            if (Email_Conta != null && Email_Template != null)
            {
                objSP.Adicionar_Parametro("@sqlqr_emcon_id", SqlDbType.Int, mySqlqr_emcon_id, false);
                objSP.Adicionar_Parametro("@sqlqr_emtpl_id", SqlDbType.Int, mySqlqr_emtpl_id, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@sqlqr_emcon_id", SqlDbType.Int, DBNull.Value, false);
                objSP.Adicionar_Parametro("@sqlqr_emtpl_id", SqlDbType.Int, DBNull.Value, false);
            }

            objSP.Adicionar_Parametro("@sqlqr_codigo", SqlDbType.VarChar, Codigo, false);

            objSP.Adicionar_Parametro("@sqlqr_visual_autofiltro", SqlDbType.Bit, Aparencia_Exibir_AutoFiltro, false);
            objSP.Adicionar_Parametro("@sqlqr_visual_painelbusca", SqlDbType.Bit, Aparencia_Exibir_PainelBusca, false);
            objSP.Adicionar_Parametro("@sqlqr_visual_painelgrupo", SqlDbType.Bit, Aparencia_Exibir_PainelGrupo, false);
            objSP.Adicionar_Parametro("@sqlqr_visual_linhavertical", SqlDbType.Bit, Aparencia_Exibir_LinhaVertical, false);
            objSP.Adicionar_Parametro("@sqlqr_visual_linhahorizontal", SqlDbType.Bit, Aparencia_Exibir_LinhaHorizontal, false);
            objSP.Adicionar_Parametro("@sqlqr_visual_zebrar", SqlDbType.Bit, Aparencia_Zebrar, false);
            objSP.Adicionar_Parametro("@sqlqr_visual_larguraauto", SqlDbType.Bit, Aparencia_LarguraAuto, false);

            // Database errors are rethrown after translation by Erros.Traduzir_Erro.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Exporta esta consulta (com os parametros dela) para um arquivo XML.
        /// Usado para migrar consultas entre bases.
        /// </summary>
        /// <returns>Excecao ocorrida ou NULL caso sucesso.</returns>
        public System.Exception Exportar(string sCaminho, string sNome_Arquivo)
        {
            // Returns instead of throwing: a translated CampoNaoPreenchido_Exception when there is
            // no id, other errors likewise, and null only after the file is written.
            if (string.IsNullOrWhiteSpace(myID))
            {
                return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsConsulta_SQL_Exportar");

            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            try
            {
                // The export procedure is expected to return the query row, including
                // Procedure_Nome and Procedure_Definicao, in table 0 and its parameter rows in
                // table 1.
                myConexao.Carregar_Stored_Procedure(
                    objSP,
                    ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet_Adapter_Fill);

                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new System.Exception("Consulta não encontrada.");

                // A null Procedure_Definicao means the called procedure was not found, and the
                // message names it; without the definition Importar would have nothing to create.
                if (objSP.Retorno_DataSet.Tables[0].Rows[0].IsNull("Procedure_Definicao"))
                {
                    return new System.Exception(string.Format(
                        "A procedure [{0}] desta consulta não existe no banco. Abra a consulta no editor e grave o T-SQL antes de exportar.",
                        objSP.Retorno_DataSet.Tables[0].Rows[0]["Procedure_Nome"]));
                }

                // The tables are renamed so the XML elements match the constants that
                // Ler_Exportacao and Importar search for.
                objSP.Retorno_DataSet.Tables[0].TableName = cnt_Tabela_Exportacao_Consulta;
                objSP.Retorno_DataSet.Tables[1].TableName = cnt_Tabela_Exportacao_Parametros;

                // Appends a backslash when missing, so "C:\Temp" and "C:\Temp\" both produce
                // "C:\Temp\Vendas.cpdconsulta".
                if (sCaminho.CALTARIX_Pegar_Direita(1) != "\\")
                    sCaminho += "\\";

                // WriteSchema stores the column types with the data, so ReadXml brings the columns
                // back typed instead of as plain strings.
                objSP.Retorno_DataSet.WriteXml(sCaminho + sNome_Arquivo + cnt_Extensao_Exportacao, XmlWriteMode.WriteSchema);
            }
            catch (System.Exception ex)
            {
                return Erros.Traduzir_Erro(ex);
            }

            return null;
        }

        /// <summary>
        /// Le um arquivo exportado e devolve o DataSet para ser usado na importacao.
        /// </summary>
        public static System.Exception Ler_Exportacao(string sArquivo, out DataSet dsExportacao)
        {
            // dsExportacao stays null on every failure path and is set only after all checks pass,
            // so callers test the returned exception.
            dsExportacao = null;

            if (!File.Exists(sArquivo))
                return new System.Exception("Arquivo [" + sArquivo + "] não encontrado.");

            try
            {
                DataSet ds = new DataSet();
                // DTD processing is prohibited and no XmlResolver is set, so a document type
                // declaration makes the read throw and no external resource is fetched.
                XmlReaderSettings objConfiguracao = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader objLeitor = XmlReader.Create(sArquivo, objConfiguracao))
                    ds.ReadXml(objLeitor);
                // The file must have a Consulta table with at least one row and a sqlqr_tsql
                // column; other columns are optional because Importar reads them through the
                // _Exportacao_ helpers.
                if (!ds.Tables.Contains(cnt_Tabela_Exportacao_Consulta)
                        || ds.Tables[cnt_Tabela_Exportacao_Consulta].Rows.Count == 0)
                {
                    return new System.Exception("O arquivo não contém uma consulta do BI Explorer.");
                }

                if (!ds.Tables[cnt_Tabela_Exportacao_Consulta].Columns.Contains("sqlqr_tsql"))
                    return new System.Exception("O arquivo está incompleto: não traz o T-SQL da consulta.");

                dsExportacao = ds;
            }
            catch (System.Exception ex)
            {
                return Erros.Traduzir_Erro(ex);
            }

            return null;
        }

        /// <summary>
        /// Cria esta consulta neste banco a partir de um arquivo ja aberto:
        /// grava o registro e os parametros, e cria a procedure com o nome novo.
        /// </summary>
        /// <returns>Excecao ocorrida ou NULL caso sucesso.</returns>
        public System.Exception Importar(DataSet dsExportacao, clsConsulta_SQL_Menu objPasta, string sCodigo,
            string sNome, string sID_Novo, string sProcedure_Nova)
        {
            // These checks run before the transaction starts and return translated exceptions.
            // sID_Novo must also be a GUID since Salvar parses it, and sProcedure_Nova becomes
            // both the first token of the saved T-SQL and the name of the created procedure.
            if (dsExportacao == null || !dsExportacao.Tables.Contains(cnt_Tabela_Exportacao_Consulta))
                return Erros.Traduzir_Erro(new ParametroInvalido_Exception("dsExportacao"));

            if (objPasta == null || string.IsNullOrWhiteSpace(objPasta.ID))
                return Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPasta"));

            if (string.IsNullOrWhiteSpace(sNome))
                return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));

            if (string.IsNullOrWhiteSpace(sID_Novo))
                return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            if (string.IsNullOrWhiteSpace(sProcedure_Nova))
                return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Procedure"));

            try
            {
                // Only the first row of the Consulta table is imported.
                DataRow drConsulta = dsExportacao.Tables[cnt_Tabela_Exportacao_Consulta].Rows[0];
                string sProcedure_Origem = _Exportacao_Texto(drConsulta, "Procedure_Nome");
                string sProcedure_Definicao = _Exportacao_Texto(drConsulta, "Procedure_Definicao");

                string sTSQL = _Exportacao_Texto(drConsulta, "sqlqr_tsql").Trim();
                // E.g. T-SQL "sp_Vendas @ini, @fim" with sProcedure_Nova "sp_Vendas2" becomes
                // "sp_Vendas2 @ini, @fim", so the saved query calls the procedure created below.
                sTSQL = Trocar_Procedure_Da_Chamada(sTSQL, sProcedure_Nova);

                // Every object below is built on myConexao, so this one transaction covers the new
                // record, its parameters, and the procedure drop and create.
                myConexao.Transacao_Begin();

                // A separate instance is saved so this object's own fields change only after the
                // commit, when Carregar reads them back.
                clsConsulta_SQL objSQL = new clsConsulta_SQL(mySessao, myConexao);
                // Setting the folder also sets the folder id Salvar needs for the insert.
                objSQL.Consulta_SQL_Menu = objPasta;
                objSQL.Nome = sNome.Trim();
                objSQL.Codigo = sCodigo == null ? string.Empty : sCodigo.Trim();
                objSQL.Observacoes = _Exportacao_Texto(drConsulta, "sqlqr_observacoes");
                objSQL.Transact_SQL = sTSQL;
                objSQL.Arquivo_RPT = _Exportacao_Texto(drConsulta, "sqlqr_rpt");
                // Missing or null columns fall back to the given default: 0 for the visible column
                // count, and the new object's current value, false, for each display flag.
                objSQL.Colunas_Visiveis = _Exportacao_Inteiro(drConsulta, "sqlqr_qtde", 0);
                objSQL.Aparencia_Exibir_AutoFiltro = _Exportacao_Booleano(drConsulta, "sqlqr_visual_autofiltro", objSQL.Aparencia_Exibir_AutoFiltro);
                objSQL.Aparencia_Exibir_PainelBusca = _Exportacao_Booleano(drConsulta, "sqlqr_visual_painelbusca", objSQL.Aparencia_Exibir_PainelBusca);
                objSQL.Aparencia_Exibir_PainelGrupo = _Exportacao_Booleano(drConsulta, "sqlqr_visual_painelgrupo", objSQL.Aparencia_Exibir_PainelGrupo);
                objSQL.Aparencia_Exibir_LinhaVertical = _Exportacao_Booleano(drConsulta, "sqlqr_visual_linhavertical", objSQL.Aparencia_Exibir_LinhaVertical);
                objSQL.Aparencia_Exibir_LinhaHorizontal = _Exportacao_Booleano(drConsulta, "sqlqr_visual_linhahorizontal", objSQL.Aparencia_Exibir_LinhaHorizontal);
                objSQL.Aparencia_Zebrar = _Exportacao_Booleano(drConsulta, "sqlqr_visual_zebrar", objSQL.Aparencia_Zebrar);
                objSQL.Aparencia_LarguraAuto = _Exportacao_Booleano(drConsulta, "sqlqr_visual_larguraauto", objSQL.Aparencia_LarguraAuto);

                // objSQL has no id yet, so this is an insert with the caller's id forced.
                objSQL.Salvar(sID_Novo);
                if (string.IsNullOrWhiteSpace(objSQL.ID))
                    throw new System.Exception("A consulta não foi gravada.");

                // Parameters are saved after the query so each can reference the saved objSQL; a
                // file without the Parametros table imports with no parameters.
                if (dsExportacao.Tables.Contains(cnt_Tabela_Exportacao_Parametros))
                {
                    foreach (DataRow drParametro in dsExportacao.Tables[cnt_Tabela_Exportacao_Parametros].Rows)
                    {
                        clsConsulta_SQL_Parametro objParametro = new clsConsulta_SQL_Parametro(mySessao, myConexao);
                        objParametro.Consulta_SQL = objSQL;
                        objParametro.Formula = _Exportacao_Texto(drParametro, "sqlpr_formula");
                        objParametro.Nome = _Exportacao_Texto(drParametro, "sqlpr_nome");
                        objParametro.Descricao = _Exportacao_Texto(drParametro, "sqlpr_descricao");
                        // The stored integer is cast directly to the type enum, with 0 when the
                        // column is missing.
                        objParametro.Tipo = (clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados)_Exportacao_Inteiro(drParametro, "sqlpr_tipo", 0);
                        objParametro.Valor_Padrao = _Exportacao_Texto(drParametro, "sqlpr_valor_padrao");
                        objParametro.Tamanho = _Exportacao_Inteiro(drParametro, "sqlpr_tamanho", 0);
                        objParametro.Precisao = _Exportacao_Inteiro(drParametro, "sqlpr_precisao", 0);
                        objParametro.Salvar();
                    }
                }

                // Runs last inside the transaction, after the records exist; if the file has no
                // usable definition it throws and everything is rolled back.
                Criar_Procedure_Importada(sProcedure_Origem, sProcedure_Nova, sProcedure_Definicao);

                myConexao.Transacao_Commit(false);

                // Only after the commit does this instance take the new id and load it, parameter
                // list included.
                myID = objSQL.ID;
                Carregar();
            }
            catch (System.Exception ex)
            {
                // Rolls back only when a transaction is open, since an exception raised before
                // Transacao_Begin, such as while reading the row, has nothing to undo.
                if (myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();

                return Erros.Traduzir_Erro(ex);
            }

            return null;
        }

        /// <summary>
        /// Troca o nome da procedure na chamada EXEC pelo nome novo.
        /// </summary>
        private static string Trocar_Procedure_Da_Chamada(string sChamada, string sProcedure_Nova)
        {
            // Empty call text or a call with no space yields just the new name, e.g. "sp_Vendas"
            // becomes "sp_Vendas2"; otherwise everything from the first space on is kept after the
            // new name.
            if (string.IsNullOrWhiteSpace(sChamada))
                return sProcedure_Nova;

            int iEspaco = sChamada.IndexOf(' ');
            if (iEspaco < 0)
                return sProcedure_Nova;

            return sProcedure_Nova + sChamada.Substring(iEspaco);
        }

        private void Criar_Procedure_Importada(string sProcedure_Origem, string sProcedure_Nova, string sDefinicao)
        {
            if (string.IsNullOrWhiteSpace(sDefinicao) || string.IsNullOrWhiteSpace(sProcedure_Origem))
                throw new System.Exception("O arquivo não traz a procedure da consulta. Exporte a consulta novamente na base de origem.");

            int iPos = sDefinicao.IndexOf(sProcedure_Origem, StringComparison.OrdinalIgnoreCase);
            if (iPos < 0)
                throw new System.Exception("A definição da procedure [" + sProcedure_Origem + "] no arquivo não bate com o nome dela.");

            string sDDL = sDefinicao.Substring(0, iPos) + sProcedure_Nova + sDefinicao.Substring(iPos + sProcedure_Origem.Length);

            // An existing procedure with the new name is dropped through the same procedure
            // Gerar_Procedure uses, so the CREATE below does not fail on a name clash.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsConsulta_SQL_Gerar_Procedure_Excluir");
            objSP.Adicionar_Parametro("@Procedure", SqlDbType.VarChar, sProcedure_Nova, false);
            myConexao.Executar_Stored_Procedure(objSP);

            // Both calls run on myConexao and therefore inside the caller's transaction.
            myConexao.Executar_Sql(sDDL);
        }

        /// <summary>
        /// Returns empty text when the column is absent or DBNull, so a file without that column
        /// still imports.
        /// </summary>
        private static string _Exportacao_Texto(DataRow drLinha, string sColuna)
        {
            if (!drLinha.Table.Columns.Contains(sColuna) || drLinha.IsNull(sColuna))
                return string.Empty;

            return drLinha[sColuna].ToString();
        }

        /// <summary>
        /// Absent or DBNull gives iPadrao; a present value that is not numeric makes
        /// Convert.ToInt32 throw.
        /// </summary>
        private static int _Exportacao_Inteiro(DataRow drLinha, string sColuna, int iPadrao)
        {
            if (!drLinha.Table.Columns.Contains(sColuna) || drLinha.IsNull(sColuna))
                return iPadrao;

            return Convert.ToInt32(drLinha[sColuna]);
        }

        /// <summary>
        /// Absent or DBNull gives bPadrao; a present value goes through Convert.ToBoolean, which
        /// accepts a bool, a number (non-zero is true) or the text "True"/"False".
        /// </summary>
        private static bool _Exportacao_Booleano(DataRow drLinha, string sColuna, bool bPadrao)
        {
            if (!drLinha.Table.Columns.Contains(sColuna) || drLinha.IsNull(sColuna))
                return bPadrao;

            return Convert.ToBoolean(drLinha[sColuna]);
        }

        /// <summary>
        /// Throws without an id. When the row exists it fills the fields, parameters included, and
        /// returns true; otherwise it returns false and leaves the fields as they were. The DataSet
        /// is disposed after its row count is read.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP
                    , ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet_Adapter_Fill);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is used; myCarregado is set here, and Pegar_Caminho relies on it
            // to skip reloading.
            DataRow dwQry = dsQry.Tables[0].Rows[0];
            myCarregado = true;

            myID = dwQry["sqlqr_id"].ToString();
            myNome = dwQry["sqlqr_nome"].ToString();
            myObservacoes = dwQry["sqlqr_observacoes"].ToString();
            myTransact_SQL = dwQry["sqlqr_tsql"].ToString();
            myGrid_Layout_ID = dwQry["sqlqr_grid_layout_id"].ToString();
            myPivot_Layout_ID = dwQry["sqlqr_pivot_layout_id"].ToString();
            // Convert.ToInt16 throws on DBNull, as do the Convert.ToBoolean calls below, so these
            // columns must be non-null in the result.
            myColunas_Visiveis = Convert.ToInt16(dwQry["sqlqr_qtde"]);
            mySqlqr_sqlqm_id = dwQry["sqlqr_sqlqm_id"].ToString();
            myArquivo_RPT = dwQry["sqlqr_rpt"].ToString();
            // Each cached related object is cleared next to its id, so the lazy properties reload
            // from the new ids instead of returning objects from an earlier record.
            myConsulta_SQL_Menu = null;
            SYS_Default = Convert.ToBoolean(dwQry["sqlqr_sys_default"]);
            mySqlqr_criacao_sessa_id = dwQry["sqlqr_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            mySqlqr_alteracao_sessa_id = dwQry["sqlqr_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
            // DBNull.ToString gives an empty string, so a query without e-mail ends with empty ids
            // and the e-mail properties return null.
            mySqlqr_emcon_id = dwQry["sqlqr_emcon_id"].ToString();
            myEmail_Conta = null;
            mySqlqr_emtpl_id = dwQry["sqlqr_emtpl_id"].ToString();
            myEmail_Template = null;

            Codigo = dwQry["sqlqr_codigo"].ToString();

            if (!dwQry["sqlqr_data_criacao"].Equals(DBNull.Value))
                Data_Criacao = Convert.ToDateTime(dwQry["sqlqr_data_criacao"]);
            else
                Data_Criacao = DateTime.MinValue;

            if (!dwQry["sqlqr_data_alteracao"].Equals(DBNull.Value))
                Data_Alteracao = Convert.ToDateTime(dwQry["sqlqr_data_alteracao"]);
            else
                Data_Alteracao = DateTime.MinValue;

            Aparencia_Exibir_AutoFiltro = Convert.ToBoolean(dwQry["sqlqr_visual_autofiltro"]);
            Aparencia_Exibir_PainelBusca = Convert.ToBoolean(dwQry["sqlqr_visual_painelbusca"]);
            Aparencia_Exibir_PainelGrupo = Convert.ToBoolean(dwQry["sqlqr_visual_painelgrupo"]);
            Aparencia_Exibir_LinhaVertical = Convert.ToBoolean(dwQry["sqlqr_visual_linhavertical"]);
            Aparencia_Exibir_LinhaHorizontal = Convert.ToBoolean(dwQry["sqlqr_visual_linhahorizontal"]);
            Aparencia_Zebrar = Convert.ToBoolean(dwQry["sqlqr_visual_zebrar"]);
            Aparencia_LarguraAuto = Convert.ToBoolean(dwQry["sqlqr_visual_larguraauto"]);

            // Runs last because it needs the myID just read from the row.
            _Carregar_Parametros();
        }

        /// <summary>
        /// Rebuilds the list from the rows the procedure returns: each parameter is identified by
        /// its Formula and loads the rest of itself with Carregar, linked back to this query.
        /// </summary>
        private void _Carregar_Parametros()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_Parametros");
            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP
                    , ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet_Adapter_Fill);

                myParametros = new System.Collections.Generic.List<clsConsulta_SQL_Parametro>();
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    clsConsulta_SQL_Parametro objParametro = new clsConsulta_SQL_Parametro(mySessao, myConexao);
                    objParametro.Consulta_SQL = this;
                    objParametro.Formula = dr["sqlpr_formula"].ToString();
                    objParametro.Carregar();
                    myParametros.Add(objParametro);
                }
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes by id only; the fields and myCarregado are left unchanged.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsConsulta_SQL_Excluir");

            objSP.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Pegar o caminho "Pasta Pai > Filha > etc" da consulta.
        /// </summary>
        public string Pegar_Caminho()
        {
            // Builds the path from the query's folder up to the root, prefixed with the root
            // folder's schema name in uppercase. For example, folder "Vendas" under root
            // "Relatórios", whose schema is "Financeiro", gives "[FINANCEIRO]: Relatórios > Vendas
            // >".
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (!myCarregado)
                Carregar();

            clsConsulta_SQL_Menu objPasta = Consulta_SQL_Menu;
            // Names are looked up by the current UI culture name; if that first lookup throws,
            // "pt-BR" is used for it and for every lookup in the loop.
            string sCodigo_Idioma = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            string sRetorno;

            try
            {
                sRetorno = objPasta.Descricao[sCodigo_Idioma].Nome + " >";
            }
            catch
            {
                sCodigo_Idioma = "pt-BR";
                sRetorno = objPasta.Descricao[sCodigo_Idioma].Nome + " >";
            }

            // Ends only at a folder with no parent, so the folder hierarchy must have no cycles.
            do
            {
                if (objPasta.Menu_Pai != null)
                {
                    objPasta = objPasta.Menu_Pai;
                    sRetorno = objPasta.Descricao[sCodigo_Idioma].Nome + " > " + sRetorno;
                }
                else
                {
                    sRetorno = "[" + objPasta.Menu_SQL_Esquema.Descricao[sCodigo_Idioma].Nome.ToUpper() + "]: " + sRetorno;
                    break;
                }
            } while (true);

            return sRetorno;
        }

        /// <summary>
        /// Gera procedure com Transact-SQL da consulta com os parametros(caso tenha).
        /// </summary>
        public void Gerar_Procedure(string sTSQL_Procedure)
        {
            // Throws without an id, then reloads so the name and parameters come from the stored
            // record rather than unsaved edits; sTSQL_Procedure becomes the body after AS.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Carregar();

            // The procedure name is the first token of the trimmed T-SQL, the same one the drop
            // below uses.
            string sNome_Procedure = myTransact_SQL.Trim().Split(' ')[0];
            StringBuilder sbProcedure = new StringBuilder();
            sbProcedure.Append("CREATE PROCEDURE " + sNome_Procedure + " ");

            if (myParametros.Count > 0)
            {
                sbProcedure.Append("(");
                foreach (var objParametro in myParametros)
                {
                    // Each parameter gives one line: a tab, its Formula, a space, its Formula_TSQL
                    // and a comma.
                    sbProcedure.AppendLine("\t" + objParametro.Formula + " " + objParametro.Formula_TSQL + ",");
                }

                // Removes three characters: the last comma plus a two-character line break as
                // written by AppendLine when Environment.NewLine is "\r\n", so the closing
                // parenthesis follows the last parameter.
                sbProcedure.Remove(sbProcedure.Length - 3, 3); // Remover vírgula do último parametro.
                sbProcedure.AppendLine(")");
            }
            else
                sbProcedure.AppendLine(string.Empty);

            sbProcedure.AppendLine("AS");
            sbProcedure.AppendLine(sTSQL_Procedure);
            sbProcedure.AppendLine("RETURN");


            // The drop and the create share one transaction, so a failing CREATE also undoes the
            // drop; the exception is rethrown untranslated.
            myConexao.Transacao_Begin();

            try
            {
                Stored_Procedure objSQLTSQLExcluir = new Stored_Procedure("sp_clsConsulta_SQL_Gerar_Procedure_Excluir");
                objSQLTSQLExcluir.Adicionar_Parametro("@Procedure", SqlDbType.VarChar, myTransact_SQL.Trim().Split(' ')[0], false);
                myConexao.Executar_Stored_Procedure(objSQLTSQLExcluir);
                myConexao.Executar_Sql(sbProcedure.ToString());
                myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }

            return;
        }

        /// <summary>
        /// Static so it can run on any connection without an instance. It returns the procedure's
        /// DataSet, or null for Apenas_Importador or any unmapped value.
        /// </summary>
        public static System.Data.DataSet Carregar_Todos_Disparador(ConexaoSqlClient objConexao
            , clsConsulta_SQL.eCarregar_Todos_Filtro Filtro)
        {
            Stored_Procedure objSP;
            if (Filtro == eCarregar_Todos_Filtro.Apenas_Disparador)
                objSP = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_Todos_Disparador");
            else if (Filtro == eCarregar_Todos_Filtro.Apenas_Email)
                objSP = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_Todos_Email");
            else if (Filtro == eCarregar_Todos_Filtro.Apenas_Disparador_e_Email)
                objSP = new Stored_Procedure("sp_clsConsulta_SQL_Carregar_Todos_Disparador_Email");
            else
                return null;

            // Uses Carregar_Stored_Procedure's default return mode, unlike the instance methods,
            // which ask for Retorna_DataSet_Adapter_Fill.
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        public void Conceder_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsConsulta_SQL_Conceder_Acesso_Usuario");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, myID.ToString().ToUpper(), false);
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            objSP.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Group overload: the group id is parsed as a GUID, so a non-GUID group id throws before
        /// the database is called.
        /// </summary>
        public void Conceder_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsConsulta_SQL_Conceder_Acesso_Grupo");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, myID.ToString().ToUpper(), false);
            objSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID), false);
            objSP.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Counterpart of Conceder_Acesso for a user, sending the same three parameters.
        /// </summary>
        public void Excluir_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsConsulta_SQL_Excluir_Acesso_Usuario");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, myID.ToString().ToUpper(), false);
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            objSP.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Counterpart of Conceder_Acesso for a group, with the same GUID parsing of the group id.
        /// </summary>
        public void Excluir_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsConsulta_SQL_Excluir_Acesso_Grupo");
            objSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, myID.ToString().ToUpper(), false);
            objSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID), false);
            objSP.Adicionar_Parametro("@sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            myConexao.Executar_Stored_Procedure(objSP);
        }
    }
}
