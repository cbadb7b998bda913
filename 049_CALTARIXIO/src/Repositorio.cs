using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using CALTARIX.Exceptions;
using CALTARIX.Exceptions.IO;
using CALTARIX.Funcoes;
using CALTARIX.Std.Extensions;
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;

namespace CALTARIX.IO
{
    /// <summary>
    /// Everything here is static and shared by all callers and all handlers of the duplicate event.
    /// The methods also read the logged-in user, the current session and the connection strings
    /// from GlobalUtil, so that state must be set up before any call.
    /// </summary>
    public static class Repositorio
    {
        /// <summary>
        /// Deve ser setado antes de cada upload/download de arquivo. Ele não será mais persistido.
        /// </summary>
        public static string CALTARIX_Session_Tag { get; set; } = string.Empty;
        /// <summary>
        /// Última tag persistida.
        /// </summary>
        public static string CALTARIX_Last_Session_Tag { get; set; } = string.Empty;

        #region Assets -> Public Events

        /// <summary>
        /// Raised by _Upload_Arquivo only when a file with the same logical path is already stored,
        /// with a null sender and while the upload transaction is still open. Handlers read the
        /// incoming and stored details from the args and reply by setting Acao_Duplicacao and,
        /// optionally, Acao_Mensagem_Cancelamento.
        /// </summary>
        public static event EventHandler<CALTARIX_Arquivo_Duplicado_EventArgs> CALTARIX_Upload_Arquivo_Duplicado;
        #endregion

        #region Assets -> Private Methods

        #region _Pegar_Nome_Db
        /// <summary>
        /// Retorna o nome do banco de dados de acordo com a Unidade do objeto informado. Se a unidade for zero o nome é o da base local.
        /// </summary>
        /// <remarks>Repositório: REP-01505</remarks>
        private static string _Pegar_Nome_Db(clsRepositorio_Local objRepositorio)
        {
            // Unit 0 maps to the local base name unchanged, and a null configured name becomes an
            // empty string.
            if (objRepositorio.Unidade == 0) return GlobalUtil.Logon.SQL_Banco_Dados ?? string.Empty;
            // Other units get the base name, an underscore and the repository ID, upper-cased with
            // hyphens turned into underscores. For example, base "cx" with ID "ab-12" gives
            // "CX_AB_12". A null base name is treated as empty by the concatenation, which gives
            // "_AB_12".
            return (GlobalUtil.Logon.SQL_Banco_Dados + "_" + objRepositorio.ID).ToUpper().Replace('-', '_');
        }
        #endregion

        #region Pegar_Sessao_Repositorio
        /// <summary>
        /// Copies the current global session into a new session object bound to the given
        /// connection and inserts it there. The repository database therefore gets its own record
        /// of who is working. Returns null, and inserts nothing, when there is no current session
        /// or its ID is blank.
        /// </summary>
        private static BriveVan.Objetos.Repositorio.clsSessao Pegar_Sessao_Repositorio(ConexaoSqlClient objConexao_Repositorio)
        {
            if (GlobalUtil.Sessao.Sessao_Atual != null && !GlobalUtil.Sessao.Sessao_Atual.ID.IsNullOrWhiteSpace())
            {
                BriveVan.Objetos.Repositorio.clsSessao objSessao_Remoto = new BriveVan.Objetos.Repositorio.clsSessao(GlobalUtil.Logon.Usuario_Logado, objConexao_Repositorio);
                objSessao_Remoto.ID = GlobalUtil.Sessao.Sessao_Atual.ID;
                objSessao_Remoto.Build = GlobalUtil.Sessao.Sessao_Atual.Build;
                objSessao_Remoto.Logon_Inicio = GlobalUtil.Sessao.Sessao_Atual.Logon_Inicio;
                objSessao_Remoto.Modulo = GlobalUtil.Sessao.Sessao_Atual.Modulo;
                objSessao_Remoto.Nome_Estacao = GlobalUtil.Sessao.Sessao_Atual.Nome_Estacao;
                // Every call runs Inserir on the repository connection. _Upload_Arquivo calls this
                // method twice in one upload, and _Download_Arquivo calls it once per written
                // file.
                objSessao_Remoto.Inserir();
                return objSessao_Remoto;
            }

            return null;
        }
        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Faz a criação física do banco de dados para o repositório definido.
        /// </summary>
        /// <param name="objRepositorio">Instância local do repositório a ser criado</param>
        /// <returns>Retorna Nothing/NULL quando tudo estiver OK</returns>
        /// <exception cref="CALTARIX.Exceptions.ParametroInvalido_Exception">Retornado quando o parâmetro não está carregado</exception>
        /// <remarks>Repositório: REP-01502</remarks>
        public static Exception Criar_Banco_Dados(clsRepositorio_Local objRepositorio)
        {
            // Precondition: the repository object must already be loaded, otherwise a
            // ParametroInvalido_Exception is thrown rather than returned.
            if (objRepositorio.Carregado == false)
                throw new ParametroInvalido_Exception(nameof(objRepositorio));

            // Unit 0 maps to the local base name, so no database is created for it and null is
            // returned as success.
            if (objRepositorio.Unidade > 0)
            {
                string sBanco = _Pegar_Nome_Db(objRepositorio);
                try
                {
                    // Connects with the master connection string instead of a repository one,
                    // because the target database does not exist yet.
                    ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao_Master);
                    // Closing brackets in the name are doubled so it stays a single bracket-quoted
                    // identifier. For example, "A]B" is sent as [A]]B].
                    objConexao_Local.Executar_Sql("CREATE DATABASE [" + sBanco.Replace("]", "]]") + "]");
                    objConexao_Local.Fechar();
                    return null;
                }
                catch (Exception ex)
                {
                    // Any SQL failure, such as the database name already being taken, comes back
                    // as the returned exception instead of propagating.
                    return ex;
                }
            }
            else return null;
        }

        /// <summary>
        /// Pega os registros de inicialização desse repositório e cria as tabelas/procedures na base de dados correspondente a
        /// esse repositório. Além de marcar a execução na UPDT e REVD.
        /// </summary>
        /// <param name="objRepositorio">Objeto detalhando o repositório a ser inicializado.</param>
        /// <returns></returns>
        /// <exception cref="CALTARIX.Exceptions.ParametroInvalido_Exception">Retornado quando o parâmetro está sem CodCli ou não é local</exception>
        /// <remarks>Repositório: REP-01503</remarks>
        public static Exception Inicializar_Repositorio(clsRepositorio_Local objRepositorio)
        {
            // Same precondition as Criar_Banco_Dados. The database for this repository is expected
            // to exist, since all scripts are run against it.
            if (objRepositorio.Carregado == false)
                throw new ParametroInvalido_Exception(nameof(objRepositorio));

            try
            {
                //Pega a inicialização
                ConexaoSqlClient objConexao_Local = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                // The initialization scripts come from the admin connection. The code reads two
                // result tables from this procedure: the first holds table and field scripts in
                // column crupi_sql, the second holds procedure and function scripts in column
                // crprc_sql.
                Stored_Procedure objProc_Local = new Stored_Procedure("sp_ADMIN_Repositorio_Pegar_Inicializacao");
                objConexao_Local.Carregar_Stored_Procedure(objProc_Local);
                // The admin connection is closed right away. After this point only the DataSet
                // loaded into objProc_Local is used.
                objConexao_Local.Fechar();

                // The scripts run in the database named by _Pegar_Nome_Db, which for unit 0 is the
                // local base itself.
                string sBanco_Destino = _Pegar_Nome_Db(objRepositorio);
                ConexaoSqlClient objConexao_Remoto = new ConexaoSqlClient(GlobalUtil.Logon.Pegar_String_Conexao(sBanco_Destino));
                try
                {
                    // One transaction covers every script, the updater event, the session row and
                    // the repository row. A failure in any of them rolls back the whole
                    // initialization.
                    objConexao_Remoto.Transacao_Begin();
                    // Table scripts run before procedure scripts, so procedures that reference the
                    // new tables are created after those tables exist.
                    foreach (System.Data.DataRow objDr in objProc_Local.Retorno_DataSet.Tables[0].Rows)
                    {
                        //Executa no banco remoto as tabelas e campos
                        objConexao_Remoto.Executar_Sql(objDr["crupi_sql"].ToString());
                    }

                    foreach (System.Data.DataRow objDr in objProc_Local.Retorno_DataSet.Tables[1].Rows)
                    {
                        //Executa no banco remoto as procedures e functions
                        objConexao_Remoto.Executar_Sql(objDr["crprc_sql"].ToString());
                    }

                    //Registra o evento lá na UPDT e guarda o código gerado
                    Stored_Procedure objProc_Updt_Evento = new Stored_Procedure("_sp_UPDATER_Registrar_Evento");
                    // The event is recorded with fixed values: marked successful, ignore-error off
                    // and an empty error text. It is only reached when every script above ran
                    // without throwing.
                    objProc_Updt_Evento.Adicionar_Parametro("@updt_pkey", System.Data.SqlDbType.Int, 0, false);
                    objProc_Updt_Evento.Adicionar_Parametro("@updt_descricao", System.Data.SqlDbType.VarChar, "Inicialização", false);
                    objProc_Updt_Evento.Adicionar_Parametro("@updt_ignorar_erro", System.Data.SqlDbType.Bit, false, false);
                    objProc_Updt_Evento.Adicionar_Parametro("@updt_sucesso", System.Data.SqlDbType.Bit, true, false);
                    objProc_Updt_Evento.Adicionar_Parametro("@updt_erro", System.Data.SqlDbType.VarChar, string.Empty, false);
                    // Runs on the remote connection inside the open transaction, so it is undone
                    // if a later step fails.
                    objConexao_Remoto.Executar_Stored_Procedure(objProc_Updt_Evento);

                    //Salva a Sessão supostamente recebida pelo Servidor e a torna a sessão atual
                    BriveVan.Objetos.Repositorio.clsSessao objSessao = Pegar_Sessao_Repositorio(objConexao_Remoto);

                    //Salva o Logon do Repositório remoto atual
                    clsRepositorio objRepo_Atual = new clsRepositorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Remoto);
                    // Only the description is copied from the local repository object into the
                    // remote repository row, which is built from the current session.
                    objRepo_Atual.Descricao = objRepositorio.Descricao;
                    objRepo_Atual.Inserir();

                    // Commit happens only after every step succeeded. A throw anywhere above lands
                    // in the inner catch below.
                    objConexao_Remoto.Transacao_Commit(false);

                    return null;
                }
                catch (Exception ex)
                {
                    // Undoes all scripts and inserts done so far, then returns the error to the
                    // caller.
                    objConexao_Remoto.Transacao_Rollback();
                    return ex;
                }
            }
            catch (Exception ex)
            {
                // The outer catch covers failures before the transaction exists, such as loading
                // the scripts or building the remote connection.
                return ex;
            }
        }
        
        /// <summary>
        /// Acessa o repositório apenas com o caminho do mesmo
        /// </summary>
        /// <param name="sCaminho_Completo"></param>
        /// <returns></returns>
        /// <remarks>Repositório: REP-01506</remarks>
        public static ConexaoSqlClient Pegar_Conexao_Por_Caminho_Completo(string sCaminho_Completo)
        {
            // The local connection is used only to look up the repository record and is closed
            // before returning. The remote connection returned belongs to the caller, who must
            // close it, and it is null when no repository matches the path's unit.
            ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            var objConexao_Remoto = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Completo);
            objConexao_Local.Fechar();
            return objConexao_Remoto;
        }

        /// <summary>
        /// Pega a conexão com o novo repositório via caminho completo, identificando a unidade
        /// </summary>
        /// <param name="objConexao_Local">Uma conexão do repositório local</param>
        /// <param name="sCaminho_Completo">Caminho completo com a unidade para ser identificado</param>
        /// <returns></returns>
        /// <remarks>Repositório: REP-01507</remarks>
        public static ConexaoSqlClient Pegar_Conexao_Por_Caminho_Completo(ConexaoSqlClient objConexao_Local, string sCaminho_Completo)
        {
            // Only the unit part of the path decides which repository is used; the folder part is
            // ignored here.
            string sUnidade = Diretorio.Pegar_Unidade(sCaminho_Completo, Diretorio.ePegar_Unidade_Formato.Completa);
            return Pegar_Conexao_Por_Unidade(objConexao_Local, sUnidade);
        }

        /// <summary>
        /// Acessa o repositório apenas com a unidade do mesmo
        /// </summary>
        /// <param name="sUnidade"></param>
        /// <returns></returns>
        /// <remarks>Repositório: REP-01508</remarks>
        public static ConexaoSqlClient Pegar_Conexao_Por_Unidade(string sUnidade)
        {
            // Same pattern as the path overload: a temporary local connection is used for the
            // lookup, and a caller-owned remote connection, or null, is returned.
            ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            var objConexao_Remoto = Pegar_Conexao_Por_Unidade(objConexao_Local, sUnidade);
            objConexao_Local.Fechar();
            return objConexao_Remoto;
        }

        /// <summary>
        /// Acessa o repositório apenas com a unidade do mesmo
        /// </summary>
        /// <param name="sUnidade"></param>
        /// <returns></returns>
        /// <remarks>Repositório: REP-01509</remarks>
        public static ConexaoSqlClient Pegar_Conexao_Por_Unidade(ConexaoSqlClient objConexao_Local, string sUnidade)
        {
            // The unit number is Convert.ToInt32 of whatever CALTARIX_Pegar_Numeros returns for
            // the unit text. An empty result or one too large for an int makes Convert throw, and
            // that exception is not caught here.
            clsRepositorio_Local objRepositorio = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao_Local);
            objRepositorio.Unidade = Convert.ToInt32(sUnidade.CALTARIX_Pegar_Numeros());
            // Returns null when no repository record has that unit. Callers such as the upload
            // wrappers check for null before closing the connection.
            if (objRepositorio.Carregar_Por_Unidade())
            {
                string sBanco = _Pegar_Nome_Db(objRepositorio);
                // Builds a new connection to the repository database from the logon's connection
                // string, with the database name from _Pegar_Nome_Db.
                return new ConexaoSqlClient(GlobalUtil.Logon.Pegar_String_Conexao(sBanco));
            }

            return null;
        }

        /// <summary>
        /// Acessa o repositório apenas com o ID do mesmo
        /// </summary>
        /// <param name="sID_Repositorio"></param>
        /// <returns></returns>
        /// <remarks>Repositório: REP-01510</remarks>
        public static ConexaoSqlClient Pegar_Conexao_Por_ID(ConexaoSqlClient objConexao_Local, string sID_Repositorio)
        {
            // Same as the unit lookup, but the repository record is loaded by its ID instead of
            // its unit number.
            clsRepositorio_Local objRepositorio = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao_Local);
            objRepositorio.ID = sID_Repositorio;
            if (objRepositorio.Carregar())
            {
                string sBanco = _Pegar_Nome_Db(objRepositorio);
                return new ConexaoSqlClient(GlobalUtil.Logon.Pegar_String_Conexao(sBanco));
            }

            return null;
        }

        #region Arquivo Nativo (.html)
        /// <summary>
        /// Faz o Upload de um arquivo nativo
        /// </summary>
        /// <remarks>Repositório: REP-01501</remarks>
        public static Exception Upload_HTML_Nativo(string sNome, string sHTML, string sCaminho_Destino, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Desconhecida)
        {
            // The repository is found from the unit in sCaminho_Destino, so the destination path
            // must include its unit.
            ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Remoto = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Destino);
            var excErro =  Upload_HTML_Nativo(objConexao_Remoto, sNome, sHTML, sCaminho_Destino, eAcao_Duplicacao);
            objConexao_Local.Fechar();
            // The remote connection may be null when no repository matched. The local connection
            // is always closed.
            if (objConexao_Remoto != null) objConexao_Remoto.Fechar();
            return excErro;
        }

        /// <summary>
        /// Faz o Upload de um arquivo.
        /// </summary>
        /// <param name="objConexao_Local">Conexão local do banco de dados utilizando o logon local para salvar informação do Host do mesmo</param>
        /// <param name="sCaminho_Origem">Caminho o arquivo novo que será armazenado</param>
        /// <param name="sCaminho_Destino">Caminho físico até a pasta no banco de dados</param>
        /// <returns></returns>
        public static Exception Upload_HTML_Nativo(ConexaoSqlClient objConexao_Repositorio, string sNome, string sHTML, string sCaminho_Destino, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Desconhecida)
        {
            try
            {
                // Ensures the destination folder exists before it is looked up. Diretorio.Criar
                // receives only the path, not this connection, and any failure is returned.
                Diretorio.Criar(sCaminho_Destino);
            }
            catch (Exception ex)
            {
                return ex;
            }

            try
            {
                Exception elmErr = null;
                // If the logical path is blank, or no folder record matches it on this connection,
                // nothing is uploaded and null is returned.
                string sCaminho_Logico = Diretorio.Pegar_Caminho(sCaminho_Destino);
                if (!string.IsNullOrWhiteSpace(sCaminho_Logico))
                {
                    clsDiretorio objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                    if (objDiretorio.Carregar_Por_Caminho_Logico(sCaminho_Logico))
                    {
                        elmErr = Upload_HTML_Nativo(objConexao_Repositorio, sNome, sHTML, objDiretorio, eAcao_Duplicacao);
                    }
                }

                return elmErr;

            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion

        #region Upload_HTML_Nativo
        /// <summary>
        /// Faz o Upload de um arquivo.
        /// </summary>
        /// <param name="objConexao_Local">Conexão local do banco de dados utilizando o logon local para salvar informação do Host do mesmo</param>
        /// <param name="sCaminho_Origem">Caminho o arquivo novo que será armazenado</param>
        /// <param name="sCaminho_Destino">Caminho físico até a pasta no banco de dados</param>
        /// <returns></returns>
        public static Exception Upload_HTML_Nativo(ConexaoSqlClient objConexao_Repositorio, string sNome, string sHTML, clsDiretorio objDiretorio, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Desconhecida)
        {
            clsArquivo objArquivo = new clsArquivo();
            // Splits the given name with System.IO.Path. For example, "page.html" gives Nome
            // "page" and Extensao ".html", with the dot included. A name without a dot gets an
            // empty extension.
            objArquivo.Nome = System.IO.Path.GetFileNameWithoutExtension(sNome);
            objArquivo.Extensao = System.IO.Path.GetExtension(sNome);
            
            clsArquivo_Meta_Dados objArquivo_Meta_Dados = new clsArquivo_Meta_Dados();
            // With no source file, both dates come from the repository server's clock, read in two
            // separate calls.
            objArquivo_Meta_Dados.Data_Criacao = objConexao_Repositorio.Pegar_Data_Servidor();
            objArquivo_Meta_Dados.Data_Alteracao = objConexao_Repositorio.Pegar_Data_Servidor();
            objArquivo_Meta_Dados.Oculto = false;
            objArquivo_Meta_Dados.Somente_Leitura = false;
            objArquivo_Meta_Dados.Sistema = false;
            // Size 0 and an empty source path mark content that came from memory rather than disk.
            // This empty path also appears as the origin in the upload log.
            objArquivo_Meta_Dados.Tamanho = 0;
            objArquivo_Meta_Dados.Caminho_Origem = string.Empty;

            // No image is passed. HTML content takes the branch that stores the text as-is,
            // without compression or thumbnail.
            return _Upload_Arquivo(objConexao_Repositorio, objArquivo, objArquivo_Meta_Dados, objDiretorio, clsArquivo_Meta_Dados.eDado_Tipo.HTML, sHTML, null, eAcao_Duplicacao);
        }
        #endregion

        #region Arquivo
        /// <summary>
        /// Faz o Upload de um arquivo.
        /// </summary>
        /// <param name="objConexao_Local">Conexão local do banco de dados utilizando o logon local para salvar informação do Host do mesmo</param>
        /// <param name="sCaminho_Origem">Caminho o arquivo novo que será armazenado</param>
        /// <param name="sCaminho_Destino">Caminho físico até a pasta no banco de dados</param>
        /// <returns></returns>
        public static Exception Upload_Arquivo(string sArquivo_Origem, string sCaminho_Destino)
        {
            // The remote repository is chosen from the unit in sCaminho_Destino. Both connections
            // are closed after the upload, and the remote one only when a repository was found.
            ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Remoto = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Destino);
            var excErro = Upload_Arquivo(objConexao_Remoto, sArquivo_Origem, sCaminho_Destino);
            objConexao_Local.Fechar();
            if (objConexao_Remoto != null) objConexao_Remoto.Fechar();
            return excErro;
        }

        /// <summary>
        /// Faz o Upload de um arquivo.
        /// </summary>
        /// <param name="objConexao_Local">Conexão local do banco de dados utilizando o logon local para salvar informação do Host do mesmo</param>
        /// <param name="sCaminho_Origem">Caminho o arquivo novo que será armazenado</param>
        /// <param name="sCaminho_Destino">Caminho físico até a pasta no banco de dados</param>
        /// <returns></returns>
        public static Exception Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sArquivo_Origem, string sCaminho_Destino)
        {
            // The source file is checked before anything is created in the repository, so a
            // missing source leaves no empty folder behind.
            if (!System.IO.File.Exists(sArquivo_Origem))
            {
                return new System.IO.FileNotFoundException("O arquivo não existe ou acesso negado. [" + sArquivo_Origem + "]");
            }

            try
            {
                Diretorio.Criar(sCaminho_Destino);
            }
            catch (Exception ex)
            {
                return ex;
            }

            try
            {
                Exception elmErr = null;
                // Same rule as the HTML upload: a blank logical path, or a folder that cannot be
                // loaded, ends with null and no upload.
                string sCaminho_Logico = Diretorio.Pegar_Caminho(sCaminho_Destino);
                if (!string.IsNullOrWhiteSpace(sCaminho_Logico))
                {
                    clsDiretorio objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                    if (objDiretorio.Carregar_Por_Caminho_Logico(sCaminho_Logico))
                    {
                        elmErr = Upload_Arquivo(objConexao_Repositorio, sArquivo_Origem, objDiretorio);
                    }
                }

                return elmErr;

            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion

        #region Upload_Arquivo

        /// <summary>
        /// Faz o Upload de um arquivo.
        /// </summary>
        /// <param name="objConexao_Local">Conexão local do banco de dados utilizando o logon local para salvar informação do Host do mesmo</param>
        /// <param name="sCaminho_Origem">Caminho o arquivo novo que será armazenado</param>
        /// <param name="sCaminho_Destino">Caminho físico até a pasta no banco de dados</param>
        /// <returns></returns>
        public static Exception Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sArquivo, clsDiretorio objDiretorio)
        {
            // Name and extension are split from the local file path, for example "C:\tmp\a.txt"
            // gives "a" and ".txt". The stored name is always the source file's own name.
            clsArquivo objArquivo = new clsArquivo();
            objArquivo.Nome = System.IO.Path.GetFileNameWithoutExtension(sArquivo);
            objArquivo.Extensao = System.IO.Path.GetExtension(sArquivo);

            System.IO.FileInfo objFI = new System.IO.FileInfo(sArquivo);
            clsArquivo_Meta_Dados objArquivo_Meta_Dados = new clsArquivo_Meta_Dados();
            // Dates, attributes and size come from the local file system, so the stored revision
            // keeps the source file's local times and flags.
            objArquivo_Meta_Dados.Data_Criacao = objFI.CreationTime;
            objArquivo_Meta_Dados.Data_Alteracao = objFI.LastWriteTime;
            objArquivo_Meta_Dados.Oculto = objFI.Attributes.HasFlag(System.IO.FileAttributes.Hidden);
            objArquivo_Meta_Dados.Somente_Leitura = objFI.Attributes.HasFlag(System.IO.FileAttributes.ReadOnly);
            objArquivo_Meta_Dados.Sistema = objFI.Attributes.HasFlag(System.IO.FileAttributes.System);
            // Tamanho is the original uncompressed length, not the size of the encoded data that
            // is stored.
            objArquivo_Meta_Dados.Tamanho = objFI.Length;
            objArquivo_Meta_Dados.Caminho_Origem = objFI.FullName;

            // Chilkat.Global is created only to read LastErrorText after a failed Chilkat call.
            Chilkat.Global objGlob = new Chilkat.Global();
            Chilkat.BinData objData = new Chilkat.BinData();
            // The whole file is loaded into memory before compression.
            bool bSuc = objData.LoadFile(sArquivo);
            if (!bSuc)
            {
                return new Exception(objGlob.LastErrorText);
            }
            else
            {
                Chilkat.Compression Cmp = new Chilkat.Compression();
                // The data is compressed with deflate. _Download_Arquivo decompresses with the
                // same algorithm name, so changing one side requires changing the other.
                Cmp.Algorithm = "deflate";
                bSuc = Cmp.CompressBd(objData);
                if (!bSuc) return new Exception(objGlob.LastErrorText);

                // The compressed bytes are stored as a base64 string, which is what reaches
                // Upload_Dados_Base64.
                string b64 = objData.GetEncoded("base64");
                System.Drawing.Image objImagem = null;
                try
                {
                    // Tries to decode the file as an image only to make a thumbnail. Non-image
                    // files throw here and are treated as having no thumbnail rather than as an
                    // error.
                    objImagem = System.Drawing.Image.FromFile(sArquivo);
                }
                catch
                {
                    objImagem = null;
                }

                // Uploaded as file data, so _Upload_Arquivo stores the base64 text and a thumbnail
                // when an image was decoded.
                return _Upload_Arquivo(objConexao_Repositorio, objArquivo, objArquivo_Meta_Dados, objDiretorio, clsArquivo_Meta_Dados.eDado_Tipo.Arquivo, b64, objImagem);
            }
        }
        #endregion

        #region _Upload_Arquivo
        /// <summary>
        /// Does the database work of every upload on one transaction: it registers the session,
        /// resolves an existing file through the duplicate event, inserts a new metadata revision,
        /// attaches the data by type and logs the upload. It returns null after commit. For a
        /// cancel choice, or any exception, it rolls back and returns the error.
        /// </summary>
        private static Exception _Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, clsArquivo objArquivo, clsArquivo_Meta_Dados objArquivo_Meta_Dados, clsDiretorio objDiretorio, clsArquivo_Meta_Dados.eDado_Tipo Tipo_Dado, string sTexto, Image objImage, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Desconhecida)
        {
            try
            {
                // The transaction starts before the session insert, so a rollback also removes the
                // session row, the file row, the revision and the log entry.
                objConexao_Repositorio.Transacao_Begin();

                //Salva a Sessão supostamente recebida pelo Servidor e a torna a sessão atual
                var objSessao = Pegar_Sessao_Repositorio(objConexao_Repositorio);

                //Insere o item no banco de dados se já não existir
                clsArquivo objArquivoAuxiliar = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                // This object, bound to the repository connection, is the one actually found or
                // inserted. objArquivo only supplies the name and extension.
                objArquivoAuxiliar.Nome = objArquivo.Nome;
                objArquivoAuxiliar.Extensao = objArquivo.Extensao;
                objArquivoAuxiliar.Diretorio = objDiretorio;

                // No separator is inserted, so Caminho_Logico must already end with one for the
                // lookup to match. For example, "\Docs\" + "a" + ".txt" gives "\Docs\a.txt".
                string sArquivo_Destino = objDiretorio.Caminho_Logico + objArquivo.Nome + objArquivo.Extensao;

                //Verifica se o arquivo destino existe.
                //Se existir, solicita o que deve ser feito e faz.
                if (objArquivoAuxiliar.Carregar_Por_Caminho_Logico(sArquivo_Destino))
                {
                    // Loads only the metadata of the stored file, without its data, so the handler
                    // can compare sizes and dates.
                    clsArquivo_Meta_Dados objMeta_Dados_Destino = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                    objMeta_Dados_Destino.Arquivo = objArquivoAuxiliar;
                    objMeta_Dados_Destino.Carregar(-1, clsArquivo_Meta_Dados.eTipo_Carregamento.Apenas_Metadados);

                    CALTARIX_Arquivo_Duplicado_EventArgs objArgs = new CALTARIX_Arquivo_Duplicado_EventArgs(objArquivoAuxiliar, objArquivo_Meta_Dados, objMeta_Dados_Destino);
                    //O evento informado marca o tipo de ação que deve ser feita no ItemAuxiliar e também pega os detalhes para visualização e escolha do usuário
                    objArgs.Acao_Duplicacao = eAcao_Duplicacao;
                    // The caller's chosen action is placed on the args before raising. With no
                    // subscribers, that value decides the outcome as it is; a handler may keep it
                    // or replace it.
                    CALTARIX_Upload_Arquivo_Duplicado?.Invoke(null, objArgs);
                    
                    // For Desconhecida nothing is done to the existing row, and execution falls
                    // through, so the new revision below is added to the file that is already
                    // stored.
                    if (objArgs.Acao_Duplicacao == clsArquivo.eAcao_Arquivo_Duplicado.Desconhecida)
                    {
                    }
                    else if (objArgs.Acao_Duplicacao == clsArquivo.eAcao_Arquivo_Duplicado.Sobrescrever)
                    {
                        // Overwrite deletes the stored file and inserts it again under this
                        // folder, and the new revision is then attached to the reinserted row.
                        objArquivoAuxiliar.Excluir();
                        objArquivoAuxiliar.Diretorio = objDiretorio;
                        objArquivoAuxiliar.Inserir();
                    }
                    else if (objArgs.Acao_Duplicacao == clsArquivo.eAcao_Arquivo_Duplicado.Cancelar)
                    {
                        // Cancel undoes the session insert and returns ArquivoJaExiste_Exception.
                        // The handler's message is used when it is not blank; otherwise a default
                        // message naming the destination path is used.
                        objConexao_Repositorio.Transacao_Rollback();
                        objArquivo = null;
                        if (objArgs.Acao_Mensagem_Cancelamento.IsNullOrWhiteSpace())
                            return new ArquivoJaExiste_Exception("Este já existe no destino: " + sArquivo_Destino);
                        return new ArquivoJaExiste_Exception(objArgs.Acao_Mensagem_Cancelamento);
                    }
                }
                else
                {
                    //Tudo OK, pode inserir no banco de dados
                    objArquivoAuxiliar.Inserir();
                }

                //Salva uma nova revisão
                clsArquivo_Meta_Dados objMeta_Dados = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                // Every successful upload adds a new revision, copying the incoming dates, flags,
                // size and source path onto it.
                objMeta_Dados.Arquivo = objArquivoAuxiliar;
                objMeta_Dados.Data_Criacao = objArquivo_Meta_Dados.Data_Criacao;
                objMeta_Dados.Data_Alteracao = objArquivo_Meta_Dados.Data_Alteracao;
                objMeta_Dados.Oculto = objArquivo_Meta_Dados.Oculto;
                objMeta_Dados.Somente_Leitura = objArquivo_Meta_Dados.Somente_Leitura;
                objMeta_Dados.Sistema = objArquivo_Meta_Dados.Sistema;
                objMeta_Dados.Tamanho = objArquivo_Meta_Dados.Tamanho;
                objMeta_Dados.Caminho_Origem = objArquivo_Meta_Dados.Caminho_Origem;
                // The revision is inserted before its data is attached, and its Revisao value is
                // read afterwards for the log entry.
                objMeta_Dados.Inserir();
                
                // Data is attached according to Tipo_Dado. File data is stored as base64 plus an
                // optional thumbnail, HTML and XML as text, and Imagem from objImage. Any other
                // value stores only the metadata.
                if (Tipo_Dado == clsArquivo_Meta_Dados.eDado_Tipo.Arquivo)
                {
                    objMeta_Dados.Upload_Dados_Base64(sTexto);

                    if (objImage != null)
                    {
                        // The thumbnail is always produced at 256 by 256 from the decoded image
                        // before it is uploaded.
                        Image objThumbnail = Imagens.Redimensionar_Total_e_Completar(objImage, 256, 256);
                        objMeta_Dados.Upload_Thumbnail(objThumbnail);
                    }
                }
                else if (Tipo_Dado == clsArquivo_Meta_Dados.eDado_Tipo.HTML)
                {
                    objMeta_Dados.Upload_Dados_HTML(sTexto);
                }
                else if (Tipo_Dado == clsArquivo_Meta_Dados.eDado_Tipo.XML)
                {
                    objMeta_Dados.Upload_Dados_XML(sTexto);
                }
                else if (Tipo_Dado == clsArquivo_Meta_Dados.eDado_Tipo.Imagem)
                {
                    objMeta_Dados.Upload_Dados_Image(objImage);
                }

                //Registra esse upload dentro de LOG
                var objSessao_Atual = Pegar_Sessao_Repositorio(objConexao_Repositorio);
                // The log records the revision and a text such as "Destino: \Docs\a.txt | Origem:
                // C:\tmp\a.txt". For HTML uploads the origin part is empty.
                clsArquivo_Log objLog = new clsArquivo_Log(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objLog.Arquivo = objArquivoAuxiliar;
                objLog.Revisao = objMeta_Dados.Revisao;
                objLog.Log_Tipo = clsArquivo_Log.eLog_Tipo.Upload;
                objLog.Observacoes = "Destino: " + objDiretorio.Caminho_Logico + objArquivo.Nome + objArquivo.Extensao + " | Origem: " + objArquivo_Meta_Dados.Caminho_Origem;
                objLog.Inserir();
                
                // Nothing written above becomes permanent until this commit.
                objConexao_Repositorio.Transacao_Commit(false);
                return null;
            }
            catch (Exception ex)
            {
                // Any failure after the transaction began undoes every insert made in this upload,
                // and the error is returned.
                objConexao_Repositorio.Transacao_Rollback();
                objArquivo = null;
                return ex;
            }
        }
        #endregion

        #region Download_Arquivo
        /// <summary>
        /// Faz o Download de um arquivo
        /// </summary>
        /// <param name="objConexao_Repositorio"></param>
        /// <param name="sCaminho_Origem_Com_Unidade"></param>
        /// <param name="sNome_Arquivo_Com_Extensao"></param>
        /// <param name="sCaminho_Destino"></param>
        /// <returns></returns>
        /// <remarks>Repositório: REP-01511</remarks>
        public static Exception Download_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Origem_Com_Unidade, string sNome_Arquivo_Com_Extensao, string sCaminho_Destino)
        {
            // The local destination folder must already exist; it is not created here.
            if (!System.IO.Directory.Exists(sCaminho_Destino))
            {
                return new System.IO.DirectoryNotFoundException("O caminho de destino não existe ou acesso negado. [" + sCaminho_Destino + "]");
            }
            else
            {
                try
                {
                    Exception elmErr = null;
                    // The given connection is used as it is. The unit in the origin path does not
                    // choose the repository in this overload; only its logical path is used to
                    // find the file.
                    string sCaminho_Logico = Diretorio.Pegar_Caminho(sCaminho_Origem_Com_Unidade);
                    if (!string.IsNullOrWhiteSpace(sCaminho_Logico))
                    {
                        clsArquivo objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                        if (objArquivo.Carregar_Por_Caminho_Logico(sCaminho_Logico + sNome_Arquivo_Com_Extensao))
                        {
                            return _Download_Arquivo(objConexao_Repositorio, objArquivo, sCaminho_Destino);
                        }
                    }

                    // When the file is not found, null is returned. The overload that takes only
                    // strings returns an exception in that case.
                    return elmErr;
                }
                catch (Exception ex)
                {
                    return ex;
                }
            }
        }

        /// <summary>
        /// Faz o Download de um arquivo
        /// </summary>
        /// <param name="sOrigem_Arquivo_Com_Caminho_Completo"></param>
        /// <param name="sCaminho_Destino"></param>
        /// <returns></returns>
        /// <remarks>Repositório: REP-01512</remarks>
        public static Exception Download_Arquivo(string sOrigem_Arquivo_Com_Caminho_Completo, string sCaminho_Destino)
        {
            try
            {
                // Splits the full source path into the folder with its unit and the file name with
                // its extension, then delegates to the three-string overload.
                string sCaminho_Origem = Arquivo.Pegar_Parte(sOrigem_Arquivo_Com_Caminho_Completo, Arquivo.eParte.Caminho_Com_Unidade);
                string sArquivo_Origem = Arquivo.Pegar_Parte(sOrigem_Arquivo_Com_Caminho_Completo, Arquivo.eParte.Arquivo);
                return Download_Arquivo(sCaminho_Origem, sArquivo_Origem, sCaminho_Destino);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Opens its own local connection to find the repository from the unit in the origin path,
        /// downloads one file, and closes both connections.
        /// </summary>
        public static Exception Download_Arquivo(string sCaminho_Origem_Com_Unidade, string sNome_Arquivo_Com_Extensao, string sCaminho_Destino)
        {
            if (!System.IO.Directory.Exists(sCaminho_Destino))
            {
                return new System.IO.DirectoryNotFoundException("O caminho de destino não existe ou acesso negado. [" + sCaminho_Destino + "]");
            }
            else
            {
                try
                {
                    Exception elmErr = null;

                    //Cria as conexões
                    ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    ConexaoSqlClient objConexao_Remoto = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Origem_Com_Unidade);

                    // The file is looked up by the logical folder path with the file name
                    // appended, so the folder part must end with a separator.
                    string sCaminho_Logico = Diretorio.Pegar_Caminho(sCaminho_Origem_Com_Unidade);
                    if (!string.IsNullOrWhiteSpace(sCaminho_Logico))
                    {
                        clsArquivo objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Remoto);
                        if (objArquivo.Carregar_Por_Caminho_Logico(sCaminho_Logico + sNome_Arquivo_Com_Extensao))
                        {
                            elmErr = _Download_Arquivo(objConexao_Remoto, objArquivo, sCaminho_Destino);
                        }
                        else elmErr = new Exception("Não foi possível serializar o arquivo " + sCaminho_Origem_Com_Unidade + sNome_Arquivo_Com_Extensao + " no destino " + sCaminho_Destino);
                    }

                    //FECHA as conexões
                    objConexao_Local.Fechar();
                    // Both connections are closed only on the path that reaches this line. Any
                    // exception above is returned from the catch instead.
                    objConexao_Remoto.Fechar();
                    return elmErr;
                }
                catch (Exception ex)
                {
                    return ex;
                }
            }
        }

        /// <summary>
        /// Faz o Download de um arquivo
        /// </summary>
        /// <param name="objConexao_Repositorio"></param>
        /// <param name="objArquivo"></param>
        /// <param name="sCaminho_Destino"></param>
        /// <returns></returns>
        /// <remarks>Repositório: REP-01513</remarks>
        public static Exception Download_Arquivo(ConexaoSqlClient objConexao_Repositorio, clsArquivo objArquivo, string sCaminho_Destino)
        {
            // Checks the destination folder, then hands an already loaded file object straight to
            // _Download_Arquivo.
            if (!System.IO.Directory.Exists(sCaminho_Destino))
            {
                return new System.IO.DirectoryNotFoundException("O caminho de destino não existe ou acesso negado. [" + sCaminho_Destino + "]");
            }
            else return _Download_Arquivo(objConexao_Repositorio, objArquivo, sCaminho_Destino);
        }

        /// <summary>
        /// Loads the file's metadata and, only for data stored as a file, decodes base64, inflates,
        /// writes the result and logs it. Other data types, or metadata that cannot be loaded,
        /// produce no file and return null.
        /// </summary>
        private static Exception _Download_Arquivo(ConexaoSqlClient objConexao_Repositorio, clsArquivo objArquivo, string sCaminho_Destino)
        {
            try
            {
                Exception elmErr = null;

                clsArquivo_Meta_Dados objMeta_Dados = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objMeta_Dados.Arquivo = objArquivo;
                if (objMeta_Dados.Carregar())
                {
                    Chilkat.Global objGlob = new Chilkat.Global();
                    if (objMeta_Dados.Dado_Tipo == clsArquivo_Meta_Dados.eDado_Tipo.Arquivo)
                    {
                        //Deserializa os dados base64 para binário
                        Chilkat.BinData objData = new Chilkat.BinData();
                        // Turns the stored base64 text back into the compressed bytes written by
                        // Upload_Arquivo.
                        bool bSuc = objData.AppendEncoded(objMeta_Dados.Dado_Base64, "base64");
                        if (!bSuc)
                        {
                            return new Exception(objGlob.LastErrorText);
                        }

                        Chilkat.Compression objCmp = new Chilkat.Compression();
                        objCmp.Algorithm = "deflate";
                        // Reverses the deflate compression applied during upload.
                        bSuc = objCmp.DecompressBd(objData);
                        if (!bSuc)
                        {
                            return new Exception(objGlob.LastErrorText);
                        }

                        //Serializa o arquivo no destino
                        bSuc = objData.WriteFile(sCaminho_Destino + objArquivo.Nome + objArquivo.Extensao);
                        // The file was written to sCaminho_Destino + Nome + Extensao with no
                        // separator inserted. For example, "C:\Out\" with "a" and ".txt" gives
                        // "C:\Out\a.txt", and an existing file there is handled by Chilkat's
                        // WriteFile.
                        if (!bSuc)
                        {
                            return new Exception(objGlob.LastErrorText);
                        }

                        //Registra esse download dentro de LOG
                        var objSessao_Atual = Pegar_Sessao_Repositorio(objConexao_Repositorio);
                        // No transaction wraps these inserts. The session and log rows are written
                        // only after the file was saved.
                        clsArquivo_Log objLog = new clsArquivo_Log(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                        objLog.Arquivo = objArquivo;
                        objLog.Revisao = objMeta_Dados.Revisao;
                        objLog.Log_Tipo = clsArquivo_Log.eLog_Tipo.Download;
                        objLog.Observacoes = "Serializado Em: " + sCaminho_Destino + objArquivo.Nome + objArquivo.Extensao;
                        objLog.Inserir();
                    }
                }

                // Null is returned for success and also when the metadata did not load.
                return elmErr;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion

        #region Download_Thumbnail
        /// <summary>
        /// Finds the repository from the unit in the origin path, loads the file by logical path
        /// plus file name, and returns its stored image through the out parameter.
        /// </summary>
        public static Exception Download_Thumbnail(string sCaminho_Completo_Origem, string sArquivo_Completo, out Image objThumbnail)
        {
            try
            {
                Exception elmErr = null;
                // The out parameter is set first, so the not-found paths end with a null image and
                // a null error.
                objThumbnail = null;

                ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                ConexaoSqlClient objConexao_Remoto = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Completo_Origem);

                string sCaminho_Logico = Diretorio.Pegar_Caminho(sCaminho_Completo_Origem);
                if (!string.IsNullOrWhiteSpace(sCaminho_Logico))
                {
                    clsArquivo objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Remoto);
                    if (objArquivo.Carregar_Por_Caminho_Logico(sCaminho_Logico + sArquivo_Completo))
                    {
                        elmErr = Download_Thumbnail(objConexao_Remoto, objArquivo, out objThumbnail);
                    }
                }

                objConexao_Local.Fechar();
                // The remote connection is closed after the image was read from it.
                objConexao_Remoto.Fechar();

                return elmErr;
            }
            catch (Exception ex)
            {
                objThumbnail = null;
                return ex;
            }
        }
        /// <summary>
        /// Returns Dado_Image from the loaded metadata whatever its data type, so it can be null.
        /// The out parameter is null when the load fails.
        /// </summary>
        private static Exception Download_Thumbnail(ConexaoSqlClient objConexao_Repositorio, clsArquivo objArquivo, out Image objThumbnail)
        {
            try
            {
                clsArquivo_Meta_Dados objMeta_Dados = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objMeta_Dados.Arquivo = objArquivo;
                if (objMeta_Dados.Carregar())
                {
                    objThumbnail = objMeta_Dados.Dado_Image;
                }
                else objThumbnail = null;

                objMeta_Dados = null;

                return null;
            }
            catch (Exception ex)
            {
                objThumbnail = null;
                return ex;
            }
        }
        #endregion

        #region Pegar_Arquivo
        /// <summary>
        /// Finds and loads the file's metadata through a connection chosen by the unit in the
        /// origin path. The out value is null unless the file is found.
        /// </summary>
        public static Exception Pegar_Arquivo(string sCaminho_Completo_Origem, string sArquivo_Completo, out clsArquivo_Meta_Dados objArquivo_Meta_Dados)
        {
            objArquivo_Meta_Dados = null;
            try
            {
                Exception elmErr = null;

                ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                ConexaoSqlClient objConexao_Remoto = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Completo_Origem);

                string sCaminho_Logico = Diretorio.Pegar_Caminho(sCaminho_Completo_Origem);
                if (!string.IsNullOrWhiteSpace(sCaminho_Logico))
                {
                    clsArquivo objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Remoto);
                    if (objArquivo.Carregar_Por_Caminho_Logico(sCaminho_Logico + sArquivo_Completo))
                    {
                        // The metadata object returned to the caller is built on the remote
                        // connection.
                        objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Remoto);
                        objArquivo_Meta_Dados.Arquivo = objArquivo;

                        objArquivo_Meta_Dados.Carregar();
                        // On success only the local connection is closed here, and the remote
                        // connection used by the returned metadata is left open.
                        objConexao_Local.Fechar();
                        return null;
                    }
                }

                // When the file is not found, both connections are closed and the out value stays
                // null.
                objConexao_Local.Fechar();
                objConexao_Remoto.Fechar();

                return elmErr;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// One entry of a batch lookup for Pegar_Meta_Dados. Callers fill the inputs, and the
        /// method writes the two outputs in place.
        /// </summary>
        public class Pegar_Meta_Dados_Pares
        {
            public string Entrada_Caminho_Completo { get; set; } = string.Empty;
            public string Entrada_Arquivo_Completo { get; set; } = string.Empty;
            /// <summary>
            /// TAG is never read by this code. It travels with the entry so callers can match
            /// results to their own objects.
            /// </summary>
            public object TAG { get; set; } = null;

            /// <summary>
            /// Outputs: whether the file was found, and its metadata when that loaded. Both are
            /// reset when the repository or the file is missing.
            /// </summary>
            public bool Saida_Arquivo_Existe { get; set; } = false;
            public clsArquivo_Meta_Dados Saida_Meta_Dados { get; set; } = null;
            public Pegar_Meta_Dados_Pares() { }
        }

        /// <summary>
        /// Retorna Metadados
        /// </summary>
        /// <param name="Arquivos"></param>
        /// <param name="Tipo_Carregamento"></param>
        public static void Pegar_Meta_Dados(List<Pegar_Meta_Dados_Pares> Arquivos, clsArquivo_Meta_Dados.eTipo_Carregamento Tipo_Carregamento)
        {
            // Connections are cached by unit, so each unit in the batch is resolved and opened at
            // most once. A null result is cached too, so a missing repository is looked up only
            // once.
            Dictionary<string, ConexaoSqlClient> RemoteConnections = new Dictionary<string, ConexaoSqlClient>();
            foreach (var Par in Arquivos)
            {
                string sUnidade = Diretorio.Pegar_Unidade(Par.Entrada_Caminho_Completo, Diretorio.ePegar_Unidade_Formato.Completa);
                ConexaoSqlClient objConexao_Remoto;
                if (RemoteConnections.ContainsKey(sUnidade))
                    objConexao_Remoto = RemoteConnections[sUnidade];
                else
                {
                    // Uses the string overload, which opens and closes its own local connection
                    // for each new unit.
                    objConexao_Remoto = Pegar_Conexao_Por_Caminho_Completo(Par.Entrada_Caminho_Completo);
                    RemoteConnections.Add(sUnidade, objConexao_Remoto);
                }

                // When no repository matches the unit, the entry is marked as not found and the
                // loop moves on.
                if (objConexao_Remoto == null)
                {
                    Par.Saida_Arquivo_Existe = false;
                    Par.Saida_Meta_Dados = null;
                    continue;
                }
                // Index 1 of the split is the path without its unit. The file name is appended to
                // it directly, so that path must end with a separator.
                string sCaminho_Remoto_Sem_Unidade = Util._Separar_Unidade_do_Caminho(Par.Entrada_Caminho_Completo)[1];
                // The file and metadata objects are built with a null session, unlike the other
                // lookups here, which pass the current session.
                clsArquivo objArquivo = new clsArquivo(null, objConexao_Remoto);
                if (objArquivo.Carregar_Por_Caminho_Logico(sCaminho_Remoto_Sem_Unidade + Par.Entrada_Arquivo_Completo))
                {
                    Par.Saida_Arquivo_Existe = true;

                    clsArquivo_Meta_Dados objMeta_Dados = new clsArquivo_Meta_Dados(null, objConexao_Remoto);
                    objMeta_Dados.Arquivo = objArquivo;
                    //Revisões da História do arquivo selecionado
                    if (objMeta_Dados.Carregar(-1, Tipo_Carregamento))
                    {
                        // The output is set only when the metadata load succeeds. Otherwise
                        // Saida_Meta_Dados keeps whatever value the entry already had, which is
                        // null for a new entry.
                        Par.Saida_Meta_Dados = objMeta_Dados;
                    }
                }
                else
                {
                    Par.Saida_Arquivo_Existe = false;
                    Par.Saida_Meta_Dados = null;
                }
            }

            // Closes every cached connection once the batch is done, and the null-conditional call
            // skips units with no repository.
            foreach (var Da in RemoteConnections)
                Da.Value?.Fechar();
            RemoteConnections.Clear();
        }
        #endregion

        #region Excluir_Arquivo
        /// <summary>
        /// Finds the repository from the unit in sCaminho_Completo, deletes through the overload
        /// below, then closes both connections.
        /// </summary>
        public static Exception Excluir_Arquivo(string sCaminho_Completo, string sArquivo_Completo, bool bMover_Lixeira = false)
        {
            try
            {
                ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                ConexaoSqlClient objConexao_Repositorio = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Completo);
                var excErro = Excluir_Arquivo(objConexao_Repositorio, sCaminho_Completo, sArquivo_Completo, bMover_Lixeira);
                objConexao_Local.Fechar();
                objConexao_Repositorio.Fechar();
                return excErro;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public static Exception Excluir_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sArquivo_Completo, bool bMover_Lixeira = false)
        {
            try
            {
                Exception elmErr = null;

                // If the logical path is blank, nothing is deleted and null is returned.
                string sCaminho_Logico = Diretorio.Pegar_Caminho(sCaminho_Completo);
                if (!string.IsNullOrWhiteSpace(sCaminho_Logico))
                {
                    clsArquivo objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                    // The file is loaded by the logical folder path with the file name appended,
                    // and then deleted on the same connection.
                    objArquivo.Carregar_Por_Caminho_Logico(sCaminho_Logico + sArquivo_Completo);
                    objArquivo.Excluir();
                }

                return elmErr;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion

        #region Download_ZIP
        /// <summary>
        /// Queues files by full origin path and file name, then downloads them all into a fresh
        /// temporary folder and packs them into one ZIP at the destination.
        /// </summary>
        public class Download_ZIP
        {
            public class Arquivo
            {
                public string Caminho_Completo_Origem { get; set; } = string.Empty;
                public string Arquivo_Completo { get; set; } = string.Empty;
                public Arquivo() { }
            }
            /// <summary>
            /// The queue. Limpar swaps in a new empty list, and Adicionar accepts duplicates, which
            /// are downloaded and appended again.
            /// </summary>
            List<Arquivo> myArquivos = new List<Arquivo>();

            public void Limpar()
            {
                myArquivos = new List<Arquivo>();
            }

            public void Adicionar(string sCaminho_Completo_Origem, string sArquivo_Completo)
            {
                Arquivo Arq = new Arquivo();
                Arq.Caminho_Completo_Origem = sCaminho_Completo_Origem;
                Arq.Arquivo_Completo = sArquivo_Completo;
                myArquivos.Add(Arq);
            }

            public Exception Download_Arquivo_Zipado(string sCaminho_Destino, string sNome_Arquivo_ZIP)
            {
                // An empty queue is reported as an error before any folder or file is created.
                if (myArquivos.Count == 0)
                {
                    return new Exception("A fila de arquivos para download está vazia.");
                }

                string sTemp = System.IO.Path.GetTempPath();
                // Makes sure the temporary path ends with a backslash, then adds a new GUID folder
                // so that separate runs never share files.
                if (sTemp.CALTARIX_Pegar_Direita(1) != "\\") sTemp = sTemp + "\\";
                sTemp = sTemp + System.Guid.NewGuid().ToString() + "\\";

                System.IO.Directory.CreateDirectory(sTemp);

                // The extension check ignores case through ToUpper. For example, "backup" becomes
                // "backup.zip", "a.ZIP" is kept, and "a.tar" becomes "a.tar.zip".
                if (System.IO.Path.GetExtension(sNome_Arquivo_ZIP).ToUpper() != ".ZIP")
                    sNome_Arquivo_ZIP += ".zip";

                // Each queued file is downloaded with the three-string overload. The first error
                // stops the loop and is returned before any ZIP is started.
                foreach (Arquivo Fa in myArquivos)
                {
                    Exception exc = Repositorio.Download_Arquivo(Fa.Caminho_Completo_Origem, Fa.Arquivo_Completo, sTemp);
                    if (exc != null)
                        return exc;
                }

                Chilkat.Zip zip = new Chilkat.Zip();

                // The ZIP path is sCaminho_Destino + sNome_Arquivo_ZIP with no separator inserted,
                // so the destination must end with one.
                bool success = zip.NewZip(sCaminho_Destino + sNome_Arquivo_ZIP);
                if (!success)
                {
                    return new Exception(zip.LastErrorText);
                }

                // Each entry is added as a single file, never as a folder tree.
                bool shouldRecurse;
                shouldRecurse = false;

                foreach (var Fa in myArquivos)
                {
                    // Each file is read back from the temporary folder by Arquivo_Completo. Since
                    // downloads are saved as Nome + Extensao, the queued name must match that
                    // stored name exactly.
                    success = zip.AppendOneFileOrDir(sTemp + Fa.Arquivo_Completo, shouldRecurse);
                    if (!success)
                    {
                        return new Exception(zip.LastErrorText);
                    }
                }

                // The archive is only written to disk here, after all entries were appended
                // without error.
                success = zip.WriteZipAndClose();
                if (!success)
                {
                    return new Exception(zip.LastErrorText);
                }

                return null;
            }
        }
        #endregion

        #region CALTARIX_Arquivo_Duplicado_EventArgs
        /// <summary>
        /// A read-only snapshot of the incoming and stored file details for the duplicate event,
        /// plus two settable properties that carry the handler's reply back to _Upload_Arquivo.
        /// </summary>
        public class CALTARIX_Arquivo_Duplicado_EventArgs : EventArgs
        {
            public string Arquivo_Nome { get; private set; }
            public string Arquivo_Extensao { get; private set; }

            public long Arquivo_Origem_Tamanho { get; private set; }
            public string Arquivo_Origem_Tamanho_Formatado { get; private set; }
            public long Arquivo_Destino_Tamanho { get; private set; }
            public string Arquivo_Destino_Tamanho_Formatado { get; private set; }

            public string Origem_Diretorio { get; private set; }
            public string Destino_Diretorio { get; private set; }

            public DateTime Arquivo_Origem_Data_Alteracao { get; private set; }
            public DateTime Arquivo_Destino_Data_Alteracao { get; private set; }
            public DateTime Arquivo_Destino_Data_Upload { get; private set; }

            /// <summary>
            /// Starts as Desconhecida, but _Upload_Arquivo overwrites it with the caller's chosen
            /// action before raising the event.
            /// </summary>
            public clsArquivo.eAcao_Arquivo_Duplicado Acao_Duplicacao { get; set; } = clsArquivo.eAcao_Arquivo_Duplicado.Desconhecida;
            public string Acao_Mensagem_Cancelamento { get; set; } = string.Empty;

            public CALTARIX_Arquivo_Duplicado_EventArgs(clsArquivo objArquivo_Upload, clsArquivo_Meta_Dados objArquivo_Meta_Dados_Origem, clsArquivo_Meta_Dados objArquivo_Meta_Dados_Destino)
            {
                // objArquivo_Upload is the stored file row, whose Diretorio is the destination
                // folder of the upload.
                Arquivo_Nome = objArquivo_Upload.Nome;
                Arquivo_Extensao = objArquivo_Upload.Extensao;

                // Caminho_Origem holds the full source path, file name included, for disk uploads,
                // and is empty for HTML uploads.
                Origem_Diretorio = objArquivo_Meta_Dados_Origem.Caminho_Origem;
                Destino_Diretorio = objArquivo_Upload.Diretorio.Caminho_Logico;

                Arquivo_Origem_Tamanho = objArquivo_Meta_Dados_Origem.Tamanho;
                Arquivo_Origem_Tamanho_Formatado = objArquivo_Meta_Dados_Origem.Tamanho_Formatado;
                Arquivo_Origem_Data_Alteracao = objArquivo_Meta_Dados_Origem.Data_Alteracao;

                // The destination values come from the stored metadata loaded without its data,
                // which includes the date of the earlier upload.
                Arquivo_Destino_Data_Alteracao = objArquivo_Meta_Dados_Destino.Data_Alteracao;
                Arquivo_Destino_Data_Upload = objArquivo_Meta_Dados_Destino.Data_Upload;
                Arquivo_Destino_Tamanho = objArquivo_Meta_Dados_Destino.Tamanho;
                Arquivo_Destino_Tamanho_Formatado = objArquivo_Meta_Dados_Destino.Tamanho_Formatado;
            }
        }
        #endregion

        #endregion
    }
}
