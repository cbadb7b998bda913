/*
 * Stores, reads, deletes and tags files kept in per-repository SQL Server databases, and creates
 * and initialises those databases. A full path's unit is looked up in the local database to find
 * its repository, and the repository's database name is built from the logon's database name. Most
 * overloads that take a path open a short-lived local connection for that lookup, pass the
 * repository connection to an overload that takes an open connection, and close both afterwards.
 * Uploads write the file row, metadata, content, an optional thumbnail and a log inside one
 * transaction, and raise CALTARIX_Upload_Arquivo_Duplicado when the logical path is already taken.
 * Most methods report failure by returning an Exception instead of throwing; null means success,
 * or in several lookups that nothing was found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Linq;
using CALTARIX.Extensions;
using CALTARIX.Exceptions.IO;
using CALTARIX.Exceptions;
using Chilkat;
using CALTARIX.Funcoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using BriveVan.Global;

namespace CALTARIX.IO
{
    public static partial class Repositorio
    {
        /// <summary>
        /// Sentinel for iCor_ARGB in Inserir_Etiqueta and Atualizar_Etiqueta: _Pegar_Cor maps it to
        /// Color.Empty instead of Color.FromArgb, so callers pass it to store no colour. The ARGB
        /// value that int.MinValue would otherwise decode to therefore can't be stored as a colour.
        /// </summary>
        public const int cntEtiqueta_Sem_Cor = int.MinValue;

        /// <summary>
        /// Raised by _Upload_Arquivo with a null sender, inside the open upload transaction,
        /// whenever a file already exists at the target logical path. Handlers may overwrite
        /// Acao_Duplicacao and Acao_Mensagem_Cancelamento on the args, and the value left after all
        /// handlers have run picks the branch taken.
        /// </summary>
        public static event EventHandler<CALTARIX_Arquivo_Duplicado_EventArgs> CALTARIX_Upload_Arquivo_Duplicado;

        /// <summary>
        /// Unit 0 uses the logon's own database, and any other unit uses
        /// '&lt;database&gt;_&lt;ID&gt;' upper-cased with each '-' turned into '_'. Example:
        /// database 'caltx' and ID 'ab-12' give 'CALTX_AB_12'. Only the unit-0 branch falls back to
        /// an empty string when the logon value is null.
        /// </summary>
        private static string _Pegar_Nome_Db(clsRepositorio_Local objRepositorio)
        {
            if (objRepositorio.Unidade == 0)
                return GlobalUtil.Logon.SQL_Banco_Dados ?? string.Empty;

            else
                return (GlobalUtil.Logon.SQL_Banco_Dados + "_" + objRepositorio.ID).ToUpper().Replace('-', '_');
        }

        /// <summary>
        /// Closes only a connection that exists and is open, so finally blocks can pass connections
        /// that were never created or were already closed.
        /// </summary>
        internal static void _Fechar_Conexao(ConexaoSqlClient objConexao)
        {
            if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                objConexao.Fechar();
        }

        /// <summary>
        /// Copies the current global session into a session row and inserts it through the given
        /// connection, so in callers that began a transaction it is committed or rolled back with
        /// their other writes. Returns null and inserts nothing when there is no current session.
        /// Every caller here ignores the returned object, and the writes that follow are made under
        /// GlobalUtil.Sessao.Sessao_Atual.
        /// </summary>
        private static BriveVan.Objetos.Repositorio.clsSessao Pegar_Sessao_Repositorio(ConexaoSqlClient objConexao_Repositorio)
        {
            // Both a session object and a non-blank ID are required, so a session that has not
            // started produces no row.
            if (GlobalUtil.Sessao.Sessao_Atual != null && !GlobalUtil.Sessao.Sessao_Atual.ID.IsNullOrWhiteSpace())
            {
                BriveVan.Objetos.Repositorio.clsSessao objSessao = new BriveVan.Objetos.Repositorio.clsSessao(GlobalUtil.Logon.Usuario_Logado, objConexao_Repositorio)
                {
                    ID = GlobalUtil.Sessao.Sessao_Atual.ID,
                    Build = GlobalUtil.Sessao.Sessao_Atual.Build,
                    Logon_Inicio = GlobalUtil.Sessao.Sessao_Atual.Logon_Inicio,
                    Modulo = GlobalUtil.Sessao.Sessao_Atual.Modulo,
                    Nome_Estacao = GlobalUtil.Sessao.Sessao_Atual.Nome_Estacao
                };
                objSessao.Inserir();
                return objSessao;
            }

            return null;
        }

        /// <summary>
        /// Creates the database that _Pegar_Nome_Db names over the master connection. Server errors
        /// come back as the returned Exception, while an unloaded repository object is thrown.
        /// </summary>
        public static Exception Criar_Banco_Dados(clsRepositorio_Local objRepositorio)
        {
            // Precondition: objRepositorio must already be loaded. This one is thrown, unlike the
            // other failures, which are returned.
            if (!objRepositorio.Carregado)
                throw new ParametroInvalido_Exception(nameof(objRepositorio));

            // Only units above 0 get their own database. Unit 0 lives in the logon database and
            // negative units are not handled, so both return null without doing anything.
            if (objRepositorio.Unidade > 0)
            {
                string sBanco;
                sBanco = _Pegar_Nome_Db(objRepositorio);

                try
                {
                    // The master connection string is used because the new database does not exist
                    // yet and can't be connected to.
                    ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao_Master);
                    // The name is bracket-quoted with each ']' doubled, which is the T-SQL escape
                    // for a delimited identifier, so a name containing ']' still yields a single
                    // identifier. Example: 'A]B' becomes '[A]]B]'.
                    objConexao.Executar_Sql("CREATE DATABASE [" + sBanco.Replace("]", "]]") + "]");
                    objConexao.Fechar();
                    return null;
                }
                catch (Exception ex)
                {
                    return ex;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the schema of a repository database. It fetches two script tables from the admin
        /// database, runs them in order inside one transaction on the repository database, records
        /// an 'Inicialização' updater event, and inserts the session and a repository row carrying
        /// the local description before committing. The target database must already exist, which
        /// for units above 0 means Criar_Banco_Dados has succeeded.
        /// </summary>
        public static Exception Inicializar_Repositorio(clsRepositorio_Local objRepositorio)
        {
            if (!objRepositorio.Carregado)
                throw new ParametroInvalido_Exception(nameof(objRepositorio));

            try
            {
                Stored_Procedure objResult;
                // The admin connection supplies sp_ADMIN_Repositorio_Pegar_Inicializacao, whose
                // two result tables hold the scripts to run.
                ConexaoSqlClient objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_ADMIN_Repositorio_Pegar_Inicializacao");
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);
                // The admin connection is needed only to fetch the scripts and is closed before
                // the repository connection is used. The scripts stay in
                // objStored_Procedure.Retorno_DataSet.
                objConexao.Fechar();

                // Uses the same name Criar_Banco_Dados created, so both calls agree on the target
                // database.
                ConexaoSqlClient objConexao_Repositorio = new ConexaoSqlClient(GlobalUtil.Logon.Pegar_String_Conexao(_Pegar_Nome_Db(objRepositorio)));
                try
                {
                    // Everything from here to the commit is one transaction. If any script, the
                    // event, the session or the repository row fails, the catch below rolls all of
                    // it back and returns the error.
                    objConexao_Repositorio.Transacao_Begin();

                    // All rows of table 0 run first, each one's crupi_sql text on its own,
                    // followed by the rows of table 1 with crprc_sql. Keep this order when scripts
                    // in the second table depend on objects created by the first.
                    foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                        objConexao_Repositorio.Executar_Sql(dr["crupi_sql"].ToString());

                    foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[1].Rows)
                        objConexao_Repositorio.Executar_Sql(dr["crprc_sql"].ToString());

                    //REGISTRO O EVENTO
                    objResult = new Stored_Procedure("_sp_UPDATER_Registrar_Evento");
                    // The event is recorded with key 0 and success set, inside the same
                    // transaction, so a rollback removes it too.
                    objResult.Adicionar_Parametro("@updt_pkey", SqlDbType.Int, 0, false);
                    objResult.Adicionar_Parametro("@updt_descricao", SqlDbType.VarChar, "Inicialização", false);
                    objResult.Adicionar_Parametro("@updt_ignorar_erro", SqlDbType.Bit, false, false);
                    objResult.Adicionar_Parametro("@updt_sucesso", SqlDbType.Bit, true, false);
                    objResult.Adicionar_Parametro("@updt_erro", SqlDbType.VarChar, string.Empty, false);
                    objConexao_Repositorio.Executar_Stored_Procedure(objResult);

                    // Inserted before the repository row so both are written under the current
                    // session and within the same transaction.
                    Pegar_Sessao_Repositorio(objConexao_Repositorio);

                    // The repository row inside its own database copies only Descricao from the
                    // local record.
                    clsRepositorio objRepositorio_Dentro = new clsRepositorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio)
                    {
                        Descricao = objRepositorio.Descricao
                    };
                    objRepositorio_Dentro.Inserir();

                    objConexao_Repositorio.Transacao_Commit(false);

                    return null;
                }
                catch (Exception ex)
                {
                    // Only failures inside the transaction are rolled back here. Errors before it
                    // began, such as fetching scripts or building the repository connection, reach
                    // the outer catch with nothing to undo.
                    objConexao_Repositorio.Transacao_Rollback();
                    return ex;
                }
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Opens a local connection just to resolve the unit and closes it afterwards. The caller
        /// owns and must close the returned repository connection, which is null when the path's
        /// unit has no registered repository.
        /// </summary>
        public static ConexaoSqlClient Pegar_Conexao_Por_Caminho_Completo(string sCaminho_Completo)
        {
            ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Reposiorio = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Completo);
            objConexao_Local.Fechar();

            return objConexao_Reposiorio;
        }

        /// <summary>
        /// Takes the complete unit part of the path (Diretorio.Pegar_Unidade in Completa format)
        /// and resolves it on the caller's local connection, which stays open.
        /// </summary>
        public static ConexaoSqlClient Pegar_Conexao_Por_Caminho_Completo(ConexaoSqlClient objConexao_Local, string sCaminho_Completo)
        {
            string sUnidade = Diretorio.Pegar_Unidade(sCaminho_Completo, Diretorio.ePegar_Unidade_Formato.Completa);
            return Pegar_Conexao_Por_Unidade(objConexao_Local, sUnidade);
        }

        /// <summary>
        /// Same lookup as the overload below, but this one owns the local connection. The caller
        /// still owns the returned repository connection.
        /// </summary>
        public static ConexaoSqlClient Pegar_Conexao_Por_Unidade(string sUnidade)
        {
            ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Reposiorio = Pegar_Conexao_Por_Unidade(objConexao_Local, sUnidade);
            objConexao_Local.Fechar();

            return objConexao_Reposiorio;
        }

        /// <summary>
        /// The unit text goes through CALTARIX_Pegar_Numeros and then Convert.ToInt32, which throws
        /// when the result is not an integer within int range. Returns null when no repository is
        /// registered for that unit; otherwise the caller owns the connection.
        /// </summary>
        public static ConexaoSqlClient Pegar_Conexao_Por_Unidade(ConexaoSqlClient objConexao_Local, string sUnidade)
        {
            ConexaoSqlClient objConexao_Repositorio;

            clsRepositorio_Local objRepositorio = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao_Local);
            objRepositorio.Unidade = Convert.ToInt32(sUnidade.CALTARIX_Pegar_Numeros());
            // The connection string is built only after a successful load, because _Pegar_Nome_Db
            // reads the repository's ID, which this method never sets.
            if (objRepositorio.Carregar_Por_Unidade())
            {
                objConexao_Repositorio = new ConexaoSqlClient(GlobalUtil.Logon.Pegar_String_Conexao(_Pegar_Nome_Db(objRepositorio)));
                return objConexao_Repositorio;
            }

            return null;
        }

        /// <summary>
        /// Same as Pegar_Conexao_Por_Unidade but finds the repository by ID. The loaded Unidade
        /// then chooses between the logon database (0) and the repository's own database. Returns
        /// null for an unknown ID, and the caller closes any connection returned.
        /// </summary>
        public static ConexaoSqlClient Pegar_Conexao_Por_ID(ConexaoSqlClient objConexao_Local, string sID_Repositorio)
        {
            ConexaoSqlClient objConexao_Repositorio;

            clsRepositorio_Local objRepositorio = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao_Local);
            objRepositorio.ID = sID_Repositorio;
            if (objRepositorio.Carregar())
            {
                objConexao_Repositorio = new ConexaoSqlClient(GlobalUtil.Logon.Pegar_String_Conexao(_Pegar_Nome_Db(objRepositorio)));
                return objConexao_Repositorio;
            }

            return null;
        }

        /// <summary>
        /// Stores an HTML string as the file sNome under a full destination path. The repository is
        /// resolved from the path's unit, and UnidadeInexistente_Exception carrying the path is
        /// returned when that unit has no repository. Both connections are closed whatever the
        /// outcome.
        /// </summary>
        public static Exception Upload_HTML_Nativo(string sNome, string sHTML, string sCaminho_Destino, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Nenhuma)
        {
            ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Repositorio = null;
            try
            {
                objConexao_Repositorio = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Destino);
                if (objConexao_Repositorio == null)
                    return new UnidadeInexistente_Exception(sCaminho_Destino);

                return Upload_HTML_Nativo(objConexao_Repositorio, sNome, sHTML, sCaminho_Destino, eAcao_Duplicacao);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                _Fechar_Conexao(objConexao_Local);
                _Fechar_Conexao(objConexao_Repositorio);
            }
        }

        /// <summary>
        /// Creates the destination folder chain first and then loads that folder by its logical
        /// path. When the logical path is blank or the folder can't be loaded, nothing is stored
        /// and null is returned.
        /// </summary>
        public static Exception Upload_HTML_Nativo(ConexaoSqlClient objConexao_Repositorio, string sNome, string sHTML, string sCaminho_Destino, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Nenhuma)
        {
            try
            {
                // Folder creation has its own try, before any repository lookup, so its error is
                // returned on its own.
                Diretorio.Criar(sCaminho_Destino);
            }
            catch (Exception ex)
            {
                return ex;
            }

            try
            {
                Exception ret = null;

                // clsDiretorio is loaded by the logical folder path from Diretorio.Pegar_Caminho.
                // A blank result skips the upload.
                string sCaminho_Destino_Logico = Diretorio.Pegar_Caminho(sCaminho_Destino);
                if (!string.IsNullOrWhiteSpace(sCaminho_Destino_Logico))
                {
                    clsDiretorio objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                    if (objDiretorio.Carregar_Por_Caminho_Logico(sCaminho_Destino_Logico))
                    {
                        ret = Upload_HTML_Nativo(objConexao_Repositorio, sNome, sHTML, objDiretorio, eAcao_Duplicacao);
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Builds a metadata record with no attributes, size 0, and the server's current time as
        /// both creation and change date. The HTML is then stored through _Upload_Arquivo as the
        /// HTML data type with no thumbnail, and the new file ID is discarded.
        /// </summary>
        public static Exception Upload_HTML_Nativo(ConexaoSqlClient objConexao_Repositorio, string sNome, string sHTML, clsDiretorio objDiretorio, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Nenhuma)
        {
            clsArquivo objArquivo = new clsArquivo(null);
            // Example: sNome 'aviso.html' gives Nome 'aviso' and Extensao '.html'.
            objArquivo.Nome = Path.GetFileNameWithoutExtension(sNome);
            objArquivo.Extensao = Path.GetExtension(sNome);

            clsArquivo_Meta_Dados objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(null);
            objArquivo_Meta_Dados.Data_Criacao = objConexao_Repositorio.Pegar_Data_Servidor();
            objArquivo_Meta_Dados.Data_Alteracao = objConexao_Repositorio.Pegar_Data_Servidor();
            objArquivo_Meta_Dados.Oculto = false;
            objArquivo_Meta_Dados.Somente_Leitura = false;
            objArquivo_Meta_Dados.Sistema = false;
            // Size 0 and an empty Caminho_Origem mark the HTML as having no source file. These are
            // the origin values a duplicate-event handler sees.
            objArquivo_Meta_Dados.Tamanho = 0;
            objArquivo_Meta_Dados.Caminho_Origem = string.Empty;

            return _Upload_Arquivo(
                objConexao_Repositorio,
                objArquivo,
                objArquivo_Meta_Dados,
                objDiretorio,
                clsArquivo_Meta_Dados.eDado_Tipo.HTML,
                sHTML,
                null,
                out _,
                eAcao_Duplicacao
            );
        }

        /// <summary>
        /// Uploads a local file to a full repository path under its own file name. Connections are
        /// handled the same way as in the HTML path overload.
        /// </summary>
        public static Exception Upload_Arquivo(string sArquivo_Origem, string sCaminho_Destino)
        {
            ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Repositorio = null;

            try
            {
                objConexao_Repositorio = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Destino);
                if (objConexao_Repositorio == null)
                    return new UnidadeInexistente_Exception(sCaminho_Destino);

                return Upload_Arquivo(objConexao_Repositorio, sArquivo_Origem, sCaminho_Destino);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                _Fechar_Conexao(objConexao_Local);
                _Fechar_Conexao(objConexao_Repositorio);
            }
        }

        /// <summary>
        /// The destination name defaults to the source's file name. Example: C:\docs\a.pdf is
        /// stored as 'a.pdf'.
        /// </summary>
        public static Exception Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sArquivo_Origem, string sCaminho_Destino)
        {
            return Upload_Arquivo(
                objConexao_Repositorio,
                sArquivo_Origem,
                sCaminho_Destino,
                Path.GetFileName(sArquivo_Origem)
            );
        }

        /// <summary>
        /// Checks that the source exists, creates the destination folder chain, resolves it by
        /// logical path and delegates to the directory overload. A blank logical path, or a folder
        /// that fails to load, returns null with nothing stored. The explicit-action overload below
        /// reports that case as DirectoryNotFoundException instead.
        /// </summary>
        public static Exception Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sArquivo_Origem, string sCaminho_Destino, string sNome_Destino)
        {
            // Checked first so a missing source fails before any destination folder is created.
            if (!File.Exists(sArquivo_Origem))
                return new FileNotFoundException("O arquivo não existe ou acesso negado. [" + sArquivo_Origem + "]");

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
                Exception ret = null;

                string sCaminho_Destino_Logico = Diretorio.Pegar_Caminho(sCaminho_Destino);
                if (!string.IsNullOrWhiteSpace(sCaminho_Destino_Logico))
                {
                    clsDiretorio objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                    if (objDiretorio.Carregar_Por_Caminho_Logico(sCaminho_Destino_Logico))
                    {
                        // sNome_Destino is passed through so the stored name can differ from the
                        // source file name.
                        ret = Upload_Arquivo(objConexao_Repositorio, sArquivo_Origem, sNome_Destino, objDiretorio);
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public static Exception Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sArquivo, clsDiretorio objDiretorio)
        {
            return Upload_Arquivo(
                objConexao_Repositorio,
                sArquivo,
                Path.GetFileName(sArquivo),
                objDiretorio
            );
        }

        /// <summary>
        /// Disk uploads through this overload start with duplicate action Nenhuma, which handlers
        /// of CALTARIX_Upload_Arquivo_Duplicado can still change.
        /// </summary>
        public static Exception Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sArquivo, string sNome_Destino, clsDiretorio objDiretorio)
        {
            return _Upload_Arquivo_Disco(
                objConexao_Repositorio,
                sArquivo,
                sNome_Destino,
                objDiretorio,
                clsArquivo.eAcao_Arquivo_Duplicado.Nenhuma,
                out _
            );
        }

        /// <summary>
        /// Unlike the overloads above, this one takes the duplicate action from the caller and
        /// returns the new file ID through sID_Arquivo, which stays empty on any failure or
        /// cancellation. It also treats a destination folder that can't be resolved as an error.
        /// Diretorio.Criar runs inside the try, so its failure is returned the same way.
        /// </summary>
        public static Exception Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sArquivo_Origem, string sCaminho_Destino, string sNome_Destino, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao, out string sID_Arquivo)
        {
            sID_Arquivo = string.Empty;

            if (!File.Exists(sArquivo_Origem))
                return new FileNotFoundException("O arquivo não existe ou acesso negado. [" + sArquivo_Origem + "]");

            try
            {
                Diretorio.Criar(sCaminho_Destino);

                string sCaminho_Destino_Logico = Diretorio.Pegar_Caminho(sCaminho_Destino);
                clsDiretorio objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                // A blank logical path and a folder that fails to load are both reported as a
                // missing folder. The || short-circuits, so no load is tried on a blank path.
                if (string.IsNullOrWhiteSpace(sCaminho_Destino_Logico) || !objDiretorio.Carregar_Por_Caminho_Logico(sCaminho_Destino_Logico))
                    return new DirectoryNotFoundException("A pasta de destino não foi encontrada no repositório. [" + sCaminho_Destino + "]");

                return _Upload_Arquivo_Disco(
                    objConexao_Repositorio,
                    sArquivo_Origem,
                    sNome_Destino,
                    objDiretorio,
                    eAcao_Duplicacao,
                    out sID_Arquivo
                );
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Extensões de arquivos executáveis, que nunca são aceitas pelo upload.
        /// </summary>
        public static readonly string[] Extensoes_Executaveis = new[]
        {
            ".exe", ".com", ".bat", ".cmd", ".ps1", ".psm1", ".vbs", ".vbe",
            ".js", ".jse", ".wsf", ".wsh", ".hta", ".lnk", ".msi", ".msp",
            ".scr", ".cpl", ".jar", ".reg", ".dll"
        };

        /// <summary>
        /// Valida um arquivo antes de enviar. Devolve null se estiver tudo certo,
        /// ou uma exception descrevendo o que bloqueou o envio.
        /// </summary>
        /// <param name="sArquivo_Origem">Caminho do arquivo de origem no disco.</param>
        /// <param name="sNome_Destino">Nome final no repositório; a extensão deste nome também conta no aceitas.</param>
        /// <param name="sExtensoes_Aceitas">Lista no formato .PDF, .DOC. Vazio ou null libera qualquer coisa menos executável.</param>
        /// <param name="iTamanho_Max_MB">Tamanho máximo em MB. Zero ou menos ignora o limite.</param>
        public static Exception Validar_Upload(string sArquivo_Origem, string sNome_Destino, string sExtensoes_Aceitas, int iTamanho_Max_MB)
        {
            // Checks run in this order: existence, executable (by extension or by header),
            // accepted extensions, then size. The first failure is returned, and any I/O error
            // while reading is returned as well.
            try
            {
                FileInfo objArquivo = new FileInfo(sArquivo_Origem);
                if (!objArquivo.Exists)
                    return new FileNotFoundException("O arquivo não existe ou acesso negado. [" + sArquivo_Origem + "]");

                // The extension comes from the destination name when one is given, while the
                // executable header is still read from the source file. Example: source 'x.exe'
                // sent as 'x.pdf' is checked as '.pdf', passes the extension list, and is then
                // stopped by the header check.
                string sNome_Validar = string.IsNullOrWhiteSpace(sNome_Destino) ? objArquivo.Name : sNome_Destino;
                string sExtensao = Path.GetExtension(sNome_Validar).ToLowerInvariant();

                // bloqueio de executável sempre vale, não depende do que foi configurado nos parâmetros
                if (Array.IndexOf(Extensoes_Executaveis, sExtensao) >= 0 || _Possui_Assinatura_Executavel(sArquivo_Origem))
                    return new MensagemInformativa_Exception("O arquivo " + sNome_Validar + " é um programa executável e não pode ser enviado.");

                if (!string.IsNullOrWhiteSpace(sExtensoes_Aceitas))
                {
                    List<string> listExtensoes = new List<string>();
                    // Splits on commas and spaces, trims, lower-cases and adds a missing dot.
                    // Example: 'PDF, .Doc docx' becomes .pdf, .doc and .docx. A name with no
                    // extension gives '' and is rejected whenever a list is set.
                    foreach (string sExtensao_Aceita in sExtensoes_Aceitas.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string sItem = sExtensao_Aceita.Trim().ToLowerInvariant();
                        listExtensoes.Add(sItem.StartsWith(".") ? sItem : "." + sItem);
                    }

                    // Only the last extension is compared. Example: 'a.tar.gz' is checked as
                    // '.gz'.
                    if (!listExtensoes.Contains(sExtensao))
                        return new MensagemInformativa_Exception("O arquivo " + sNome_Validar + " não pode ser enviado. Tipos aceitos: " + string.Join(", ", listExtensoes) + ".");
                }

                // The limit is converted to bytes in long arithmetic so large limits can't
                // overflow int. Example: 10 MB is 10485760 bytes, so a 10485761-byte file is
                // rejected, and the message shows its size to one decimal as 10.0 in the current
                // culture's format.
                if (iTamanho_Max_MB > 0 && objArquivo.Length > (long)iTamanho_Max_MB * 1024 * 1024)
                    return new MensagemInformativa_Exception(string.Format("O arquivo {0} tem {1:N1} MB e o limite é de {2} MB.", sNome_Validar, objArquivo.Length / 1024d / 1024d, iTamanho_Max_MB));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Lê o início do arquivo e verifica se tem a assinatura de executável do Windows (MZ).
        /// Renomear um .exe para .pdf não passa por quem só olha a extensão, esse check pega.
        /// </summary>
        private static bool _Possui_Assinatura_Executavel(string sArquivo)
        {
            // FileShare.ReadWrite lets other processes keep reading or writing the file while it
            // is open here.
            using (FileStream objStream = new FileStream(sArquivo, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Files of zero or one byte can't hold the two-byte signature and are never
                // flagged.
                if (objStream.Length < 2)
                    return false;

                int iMZ1 = objStream.ReadByte();
                int iMZ2 = objStream.ReadByte();
                return iMZ1 == 0x4D && iMZ2 == 0x5A;
            }
        }

        /// <summary>
        /// Copies the source's dates, attributes, size and full path into the metadata. It then
        /// loads the whole file into memory, deflate-compresses it, encodes it as base64 and passes
        /// that text to _Upload_Arquivo as binary serialisation. The stored name comes from
        /// sNome_Destino, not from the source. Any file that System.Drawing can open as an image
        /// also gets a thumbnail.
        /// </summary>
        private static Exception _Upload_Arquivo_Disco(ConexaoSqlClient objConexao_Repositorio, string sArquivo, string sNome_Destino, clsDiretorio objDiretorio, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao, out string sID_Arquivo)
        {
            sID_Arquivo = string.Empty;

            clsArquivo objArquivo = new clsArquivo(null);
            // Example: 'relatorio.final.pdf' gives Nome 'relatorio.final' and Extensao '.pdf', and
            // a name without a dot gets an empty extension.
            objArquivo.Nome = Path.GetFileNameWithoutExtension(sNome_Destino);
            objArquivo.Extensao = Path.GetExtension(sNome_Destino);

            FileInfo objFileInfo = new FileInfo(sArquivo);
            clsArquivo_Meta_Dados objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(null);
            objArquivo_Meta_Dados.Data_Criacao = objFileInfo.CreationTime;
            objArquivo_Meta_Dados.Data_Alteracao = objFileInfo.LastWriteTime;
            // Hidden, ReadOnly and System are each tested separately with HasFlag, so any
            // combination carries over.
            objArquivo_Meta_Dados.Oculto = objFileInfo.Attributes.HasFlag(FileAttributes.Hidden);
            objArquivo_Meta_Dados.Somente_Leitura = objFileInfo.Attributes.HasFlag(FileAttributes.ReadOnly);
            objArquivo_Meta_Dados.Sistema = objFileInfo.Attributes.HasFlag(FileAttributes.System);
            objArquivo_Meta_Dados.Tamanho = objFileInfo.Length;
            objArquivo_Meta_Dados.Caminho_Origem = objFileInfo.FullName;

            Chilkat.Global objChilkatGlobal = new Chilkat.Global();
            Chilkat.BinData objBinData = new Chilkat.BinData();
            // The whole file is held in memory before compression, so memory use grows with file
            // size.
            if (!objBinData.LoadFile(sArquivo))
                return new Exception(objChilkatGlobal.LastErrorText);

            Chilkat.Compression objCompression = new Chilkat.Compression();
            // Deflate here has to match the decompression in _Download_Arquivo, which reverses
            // this base64-of-deflate format.
            objCompression.Algorithm = "deflate";
            if (!objCompression.CompressBd(objBinData))
                return new Exception(objChilkatGlobal.LastErrorText);

            // After CompressBd the same BinData holds the compressed bytes, so this base64 text
            // encodes the deflated data.
            string sDados_Base64 = objBinData.GetEncoded("base64");

            System.Drawing.Image objThumbnail = null;
            try
            {
                // Any exception while opening as an image just means no thumbnail. A successfully
                // opened image keeps the source file open until it is disposed in the finally
                // below.
                objThumbnail = System.Drawing.Image.FromFile(sArquivo);
            }
            catch
            {
                objThumbnail = null;
            }

            try
            {
                return _Upload_Arquivo(
                    objConexao_Repositorio,
                    objArquivo,
                    objArquivo_Meta_Dados,
                    objDiretorio,
                    clsArquivo_Meta_Dados.eDado_Tipo.SerializacaoBinaria,
                    sDados_Base64,
                    objThumbnail,
                    out sID_Arquivo,
                    eAcao_Duplicacao
                );
            }
            finally
            {
                // Done in finally so the image and the file it holds open are released even when
                // the upload throws.
                objThumbnail?.Dispose();
            }
        }

        /// <summary>
        /// Shared write path for every upload. In one transaction it inserts the session, checks
        /// the target logical path, settles a duplicate through the event, inserts metadata and the
        /// content for the data type, inserts the session again and an Upload log, commits, and
        /// then reports the file ID. objArquivo supplies only the name and extension, and
        /// objArquivo_Meta_Dados only the field values copied into the new record. Any exception
        /// rolls back everything and is returned.
        /// </summary>
        private static Exception _Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, clsArquivo objArquivo, clsArquivo_Meta_Dados objArquivo_Meta_Dados, clsDiretorio objDiretorio, clsArquivo_Meta_Dados.eDado_Tipo Tipo_Dado, string sTexto, System.Drawing.Image objImage, out string sID_Arquivo, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Nenhuma)
        {
            sID_Arquivo = string.Empty;

            try
            {
                // The transaction begins before any read or write, so deleting an old file under
                // Deletar and inserting the new one succeed or fail together.
                objConexao_Repositorio.Transacao_Begin();

                Pegar_Sessao_Repositorio(objConexao_Repositorio);

                // A separate clsArquivo bound to the session and connection does the database
                // work. The incoming objArquivo only lends its name and extension.
                clsArquivo objArquivoRepositorio = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objArquivoRepositorio.Nome = objArquivo.Nome;
                objArquivoRepositorio.Extensao = objArquivo.Extensao;
                objArquivoRepositorio.Diretorio = objDiretorio;

                // The folder's Caminho_Logico and the name with extension are joined with no
                // separator, and downloads and deletes build the same path the same way.
                string sCaminho_Logico_Compatibilidade = objDiretorio.Caminho_Logico + objArquivo.Nome + objArquivo.Extensao;
                clsArquivo_Meta_Dados objArquivo_Meta_Dados_Existente;

                // When a file already exists there, objArquivoRepositorio now holds that loaded
                // row, and its metadata is read with Somente_Meta_Dados to fill in the destination
                // side of the event.
                if (objArquivoRepositorio.Carregar_Por_Caminho_Logico(sCaminho_Logico_Compatibilidade))
                {
                    objArquivo_Meta_Dados_Existente = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                    objArquivo_Meta_Dados_Existente.Arquivo = objArquivoRepositorio;
                    objArquivo_Meta_Dados_Existente.Carregar(-1, clsArquivo_Meta_Dados.eTipo_Carregamento.Somente_Meta_Dados);

                    // se tem um callback, ele decide a ação para o arquivo duplicado
                    CALTARIX_Arquivo_Duplicado_EventArgs objCALTARIX_Arquivo_Duplicado_EventArgs = new CALTARIX_Arquivo_Duplicado_EventArgs(objArquivoRepositorio, objArquivo_Meta_Dados, objArquivo_Meta_Dados_Existente);
                    // The caller's action is the default. Handlers see it and may overwrite it
                    // before the switch reads it.
                    objCALTARIX_Arquivo_Duplicado_EventArgs.Acao_Duplicacao = eAcao_Duplicacao;
                    // Handlers run synchronously inside the open transaction, so the transaction
                    // stays open for as long as they take.
                    CALTARIX_Upload_Arquivo_Duplicado?.Invoke(null, objCALTARIX_Arquivo_Duplicado_EventArgs);

                    // Deletar removes the existing file and inserts it again, and Cancelar rolls
                    // back and returns. Any other value, Nenhuma included, leaves the switch with
                    // the existing file row in place for the new metadata.
                    switch (objCALTARIX_Arquivo_Duplicado_EventArgs.Acao_Duplicacao)
                    {
                        case clsArquivo.eAcao_Arquivo_Duplicado.Deletar:
                            //CORRIGIDO NÃO VAI ATUALIZAR NENHUM ARQUIVO, APENAS EXCLUIR O ANTIGO E INSERIR O NOVO
                            objArquivoRepositorio.Excluir();
                            // Diretorio is assigned again before Inserir so the new row points at
                            // the target directory, whatever Excluir left on the object.
                            objArquivoRepositorio.Diretorio = objDiretorio;
                            objArquivoRepositorio.Inserir();
                            break;

                        case clsArquivo.eAcao_Arquivo_Duplicado.Cancelar:
                            objConexao_Repositorio.Transacao_Rollback();
                            objArquivo = null;

                            // A message set by a handler takes priority. Otherwise the text names
                            // the logical path that already exists.
                            return objCALTARIX_Arquivo_Duplicado_EventArgs.Acao_Mensagem_Cancelamento.IsNullOrWhiteSpace()
                                ? new CALTARIX.Exceptions.IO.ArquivoJaExiste_Exception("Este já existe no destino: " + sCaminho_Logico_Compatibilidade)
                                : new CALTARIX.Exceptions.IO.ArquivoJaExiste_Exception(objCALTARIX_Arquivo_Duplicado_EventArgs.Acao_Mensagem_Cancelamento);
                    }
                }
                else
                {
                    // With no file at that path, the file row is inserted before the metadata that
                    // refers to it.
                    objArquivoRepositorio.Inserir();
                }

                // cria meta dados, NÃO deixar acima do objArquivoRepositorio.Inserir, pois caso tenha duplicado, o registro será deletado
                clsArquivo_Meta_Dados objArquivo_Meta_Dados_Novo = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objArquivo_Meta_Dados_Novo.Arquivo = objArquivoRepositorio;
                objArquivo_Meta_Dados_Novo.Data_Criacao = objArquivo_Meta_Dados.Data_Criacao;
                objArquivo_Meta_Dados_Novo.Data_Alteracao = objArquivo_Meta_Dados.Data_Alteracao;
                objArquivo_Meta_Dados_Novo.Oculto = objArquivo_Meta_Dados.Oculto;
                objArquivo_Meta_Dados_Novo.Somente_Leitura = objArquivo_Meta_Dados.Somente_Leitura;
                objArquivo_Meta_Dados_Novo.Sistema = objArquivo_Meta_Dados.Sistema;
                objArquivo_Meta_Dados_Novo.Tamanho = objArquivo_Meta_Dados.Tamanho;
                objArquivo_Meta_Dados_Novo.Caminho_Origem = objArquivo_Meta_Dados.Caminho_Origem;
                objArquivo_Meta_Dados_Novo.Inserir();

                // Only binary serialisation treats sTexto as base64 content and objImage as a
                // thumbnail source. HTML and XML store sTexto as text, and Imagem stores objImage
                // itself. Any other type stores only the metadata.
                if (Tipo_Dado == clsArquivo_Meta_Dados.eDado_Tipo.SerializacaoBinaria)
                {
                    // The base64 from _Upload_Arquivo_Disco is stored as it is. Decoding and
                    // decompression happen only on download.
                    objArquivo_Meta_Dados_Novo.Upload_Dados_Base64(sTexto);

                    if (objImage != null)
                    {
                        // The 256x256 thumbnail made by Imagens.Redimensionar_Total_e_Completar is
                        // uploaded and disposed here. The source image stays with the caller,
                        // which disposes it.
                        using (System.Drawing.Image objThumbnail = Imagens.Redimensionar_Total_e_Completar(objImage, 256, 256))
                            objArquivo_Meta_Dados_Novo.Upload_Thumbnail(objThumbnail);
                    }
                }
                else if (Tipo_Dado == clsArquivo_Meta_Dados.eDado_Tipo.HTML)
                {
                    objArquivo_Meta_Dados_Novo.Upload_Dados_HTML(sTexto);
                }
                else if (Tipo_Dado == clsArquivo_Meta_Dados.eDado_Tipo.XML)
                {
                    objArquivo_Meta_Dados_Novo.Upload_Dados_XML(sTexto);
                }
                else if (Tipo_Dado == clsArquivo_Meta_Dados.eDado_Tipo.Imagem)
                {
                    objArquivo_Meta_Dados_Novo.Upload_Dados_Image(objImage);
                }

                Pegar_Sessao_Repositorio(objConexao_Repositorio);

                // cria log
                clsArquivo_Log objArquivo_Log = new clsArquivo_Log(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objArquivo_Log.Arquivo = objArquivoRepositorio;
                // The log takes the Revisao of the metadata record just inserted.
                objArquivo_Log.Revisao = objArquivo_Meta_Dados_Novo.Revisao;
                objArquivo_Log.Log_Tipo = clsArquivo_Log.eLog_Tipo.Upload;
                // Destino is the same logical path used for the duplicate check. Origem is
                // Caminho_Origem, which is the source file's full path for disk uploads and empty
                // for HTML.
                objArquivo_Log.Observacoes =
                    "Destino: " + objDiretorio.Caminho_Logico + objArquivo.Nome + objArquivo.Extensao + " | " +
                    "Origem: " + objArquivo_Meta_Dados.Caminho_Origem;
                objArquivo_Log.Inserir();

                // Committing last means the file, its content and its log become visible together.
                objConexao_Repositorio.Transacao_Commit(false);

                // The ID is read only after the commit, so callers receive an ID only for a stored
                // file.
                sID_Arquivo = objArquivoRepositorio.ID;

                return null;
            }
            catch (Exception ex)
            {
                // The rollback undoes the session, file, metadata, content and log rows written so
                // far, including a Deletar that already removed the previous file.
                objConexao_Repositorio.Transacao_Rollback();
                objArquivo = null;
                return ex;
            }
        }

        /// <summary>
        /// Writes the file found at the unit path plus name into the local folder sCaminho_Destino,
        /// using the caller's connection. A blank logical path, or a name that is not in the
        /// repository, returns null with nothing written.
        /// </summary>
        public static Exception Download_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Origem_Com_Unidade, string sNome_Arquivo_Com_Extensao, string sCaminho_Destino)
        {
            // The local destination folder must already exist; it is never created here.
            if (!Directory.Exists(sCaminho_Destino))
                return new DirectoryNotFoundException("O caminho de destino não existe ou acesso negado. [" + sCaminho_Destino + "]");

            try
            {
                Exception ret = null;

                string sCaminho_Origem_Logico = Diretorio.Pegar_Caminho(sCaminho_Origem_Com_Unidade);
                if (!string.IsNullOrWhiteSpace(sCaminho_Origem_Logico))
                {
                    clsArquivo objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);

                    if (objArquivo.Carregar_Por_Caminho_Logico(sCaminho_Origem_Logico + sNome_Arquivo_Com_Extensao))
                        return _Download_Arquivo(objConexao_Repositorio, objArquivo, sCaminho_Destino);
                }

                return ret;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Splits a full repository file path into its folder-with-unit part and its file name with
        /// Arquivo.Pegar_Parte, then calls the overload that opens and closes its own connections.
        /// </summary>
        public static Exception Download_Arquivo(string sOrigem_Arquivo_Com_Caminho_Completo, string sCaminho_Destino)
        {
            try
            {
                string sCaminho_Origem_Com_Unidade = Arquivo.Pegar_Parte(sOrigem_Arquivo_Com_Caminho_Completo, Arquivo.eParte.Caminho_Com_Unidade);
                string sNome_Arquivo = Arquivo.Pegar_Parte(sOrigem_Arquivo_Com_Caminho_Completo, Arquivo.eParte.Arquivo);

                return Download_Arquivo(sCaminho_Origem_Com_Unidade, sNome_Arquivo, sCaminho_Destino);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Opens the local and repository connections, downloads one file into sCaminho_Destino and
        /// closes both in finally. Here a file that is not in the repository is an error, but a
        /// blank logical path still returns null.
        /// </summary>
        public static Exception Download_Arquivo(string sCaminho_Origem_Com_Unidade, string sNome_Arquivo_Com_Extensao, string sCaminho_Destino)
        {
            if (!Directory.Exists(sCaminho_Destino))
                return new DirectoryNotFoundException("O caminho de destino não existe ou acesso negado. [" + sCaminho_Destino + "]");

            ConexaoSqlClient objConexao_Local = null;
            ConexaoSqlClient objConexao_Repositorio = null;

            try
            {
                objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                objConexao_Repositorio = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Origem_Com_Unidade);
                if (objConexao_Repositorio == null)
                    return new UnidadeInexistente_Exception(sCaminho_Origem_Com_Unidade);

                string sCaminho_Origem_Logico = Diretorio.Pegar_Caminho(sCaminho_Origem_Com_Unidade);
                if (!string.IsNullOrWhiteSpace(sCaminho_Origem_Logico))
                {
                    clsArquivo objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);

                    if (objArquivo.Carregar_Por_Caminho_Logico(sCaminho_Origem_Logico + sNome_Arquivo_Com_Extensao))
                        return _Download_Arquivo(objConexao_Repositorio, objArquivo, sCaminho_Destino);

                    // Reached only when the file is not in the repository. Throwing sends it to
                    // the catch, which returns it.
                    throw new Exception("Não foi possível serializar o arquivo " + sCaminho_Origem_Com_Unidade + sNome_Arquivo_Com_Extensao + " no destino " + sCaminho_Destino);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                _Fechar_Conexao(objConexao_Local);
                _Fechar_Conexao(objConexao_Repositorio);
            }
        }

        public static Exception Download_Arquivo(ConexaoSqlClient objConexao_Repositorio, clsArquivo objArquivo, string sCaminho_Destino)
        {
            if (!Directory.Exists(sCaminho_Destino))
                return new DirectoryNotFoundException("O caminho de destino não existe ou acesso negado. [" + sCaminho_Destino + "]");

            return _Download_Arquivo(objConexao_Repositorio, objArquivo, sCaminho_Destino);
        }

        /// <summary>
        /// Loads the file's metadata and content, and only for binary serialisation reverses the
        /// upload encoding and logs a Download with the loaded revision. Other data types, or
        /// metadata that fails to load, return null with nothing written.
        /// </summary>
        private static Exception _Download_Arquivo(ConexaoSqlClient objConexao_Repositorio, clsArquivo objArquivo, string sCaminho_Destino)
        {
            try
            {
                clsArquivo_Meta_Dados objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objArquivo_Meta_Dados.Arquivo = objArquivo;
                // When the metadata does not load, nothing is written and null is returned.
                if (objArquivo_Meta_Dados.Carregar())
                {
                    Chilkat.Global objChilkatGlobal = new Chilkat.Global();

                    if (objArquivo_Meta_Dados.Dado_Tipo == clsArquivo_Meta_Dados.eDado_Tipo.SerializacaoBinaria)
                    {
                        Chilkat.BinData objBinData = new Chilkat.BinData();
                        // Reverses _Upload_Arquivo_Disco in order: base64 decode, then deflate
                        // decompression, then the file write.
                        if (!objBinData.AppendEncoded(objArquivo_Meta_Dados.Dado_Base64, "base64"))
                            return new Exception(objChilkatGlobal.LastErrorText);

                        Chilkat.Compression objCompression = new Chilkat.Compression();
                        objCompression.Algorithm = "deflate";
                        if (!objCompression.DecompressBd(objBinData))
                            return new Exception(objChilkatGlobal.LastErrorText);

                        // The target is the destination folder plus Nome plus Extensao with no
                        // separator added, so sCaminho_Destino needs a trailing one. Download_ZIP
                        // supplies it.
                        if (!objBinData.WriteFile(sCaminho_Destino + objArquivo.Nome + objArquivo.Extensao))
                            return new Exception(objChilkatGlobal.LastErrorText);

                        // The log is written only after the file is on disk, so a failed write
                        // leaves no Download entry.
                        Pegar_Sessao_Repositorio(objConexao_Repositorio);
                        clsArquivo_Log objArquivo_Log = new clsArquivo_Log(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                        objArquivo_Log.Arquivo = objArquivo;
                        objArquivo_Log.Revisao = objArquivo_Meta_Dados.Revisao;
                        objArquivo_Log.Log_Tipo = clsArquivo_Log.eLog_Tipo.Download;
                        objArquivo_Log.Observacoes = "Serializado Em: " + sCaminho_Destino + objArquivo.Nome + objArquivo.Extensao;
                        objArquivo_Log.Inserir();
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Finds the repository file at the path plus name and returns the Dado_Image of its loaded
        /// metadata through objThumbnail. A null image with a null result means the logical path
        /// was blank, the file was not found, or its metadata did not load. The caller owns any
        /// returned image.
        /// </summary>
        public static Exception Download_Thumbnail(string sCaminho_Completo_Origem, string sArquivo_Completo, out System.Drawing.Image objThumbnail)
        {
            objThumbnail = null;

            ConexaoSqlClient objConexao_Local = null;
            ConexaoSqlClient objConexao_Repositorio = null;

            try
            {
                Exception ret = null;

                objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                objConexao_Repositorio = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Completo_Origem);
                if (objConexao_Repositorio == null)
                    return new UnidadeInexistente_Exception(sCaminho_Completo_Origem);

                string sCaminho_Origem_Logico = Diretorio.Pegar_Caminho(sCaminho_Completo_Origem);
                if (!string.IsNullOrWhiteSpace(sCaminho_Origem_Logico))
                {
                    clsArquivo objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);

                    if (objArquivo.Carregar_Por_Caminho_Logico(sCaminho_Origem_Logico + sArquivo_Completo))
                        ret = Download_Thumbnail(objConexao_Repositorio, objArquivo, out objThumbnail);
                }

                return ret;
            }
            catch (Exception ex)
            {
                objThumbnail = null;
                return ex;
            }
            finally
            {
                _Fechar_Conexao(objConexao_Local);
                _Fechar_Conexao(objConexao_Repositorio);
            }
        }

        private static Exception Download_Thumbnail(ConexaoSqlClient objConexao_Repositorio, clsArquivo objArquivo, out System.Drawing.Image objThumbnail)
        {
            try
            {
                clsArquivo_Meta_Dados objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objArquivo_Meta_Dados.Arquivo = objArquivo;
                if (objArquivo_Meta_Dados.Carregar())
                {
                    objThumbnail = objArquivo_Meta_Dados.Dado_Image;
                }
                else
                {
                    objThumbnail = null;
                }

                objArquivo_Meta_Dados = null;
                return null;
            }
            catch (Exception ex)
            {
                objThumbnail = null;
                return ex;
            }
        }

        /// <summary>
        /// Returns the metadata object of the file at the path plus name through
        /// objArquivo_Meta_Dados. The out value is set as soon as the file row is found, whatever
        /// Carregar returns, and stays null otherwise. A file that is not found is not an error.
        /// The repository connection is closed in finally before the caller uses the object.
        /// </summary>
        public static Exception Pegar_Arquivo(string sCaminho_Completo_Origem, string sArquivo_Completo, out clsArquivo_Meta_Dados objArquivo_Meta_Dados)
        {
            objArquivo_Meta_Dados = null;

            ConexaoSqlClient objConexao_Local = null;
            ConexaoSqlClient objConexao_Repositorio = null;

            try
            {
                Exception ret = null;

                objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                objConexao_Repositorio = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Completo_Origem);
                if (objConexao_Repositorio == null)
                    return new UnidadeInexistente_Exception(sCaminho_Completo_Origem);

                string sCaminho_Origem_Logico = Diretorio.Pegar_Caminho(sCaminho_Completo_Origem);
                if (!string.IsNullOrWhiteSpace(sCaminho_Origem_Logico))
                {
                    clsArquivo objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                    if (objArquivo.Carregar_Por_Caminho_Logico(sCaminho_Origem_Logico + sArquivo_Completo))
                    {
                        objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                        objArquivo_Meta_Dados.Arquivo = objArquivo;
                        objArquivo_Meta_Dados.Carregar();
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                _Fechar_Conexao(objConexao_Local);
                _Fechar_Conexao(objConexao_Repositorio);
            }
        }

        /// <summary>
        /// One request/result pair for Pegar_Meta_Dados. Entrada_Caminho_Completo holds the unit
        /// and folder and Entrada_Arquivo_Completo the file name, and the Saida_ properties are
        /// filled in place. TAG is never read here and lets the caller match each result to its own
        /// data.
        /// </summary>
        public class Pegar_Meta_Dados_Pares
        {
            public object TAG { get; set; }
            public string Entrada_Caminho_Completo { get; set; } = string.Empty;
            public string Entrada_Arquivo_Completo { get; set; } = string.Empty;

            public bool Saida_Arquivo_Existe { get; set; }
            public clsArquivo_Meta_Dados Saida_Meta_Dados { get; set; }
        }

        /// <summary>
        /// Fills each pair's outputs in list order, opening at most one repository connection per
        /// distinct unit and closing them all at the end. Files on a unit with no repository are
        /// marked as missing. A found file sets Saida_Arquivo_Existe even when its metadata fails
        /// to load, and Saida_Meta_Dados then keeps the value the pair already had.
        /// </summary>
        public static void Pegar_Meta_Dados(List<Pegar_Meta_Dados_Pares> Arquivos, clsArquivo_Meta_Dados.eTipo_Carregamento Tipo_Carregamento)
        {
            //GARANTE QUE HAJA SOMENTE UMA CONEXÃO POR REPOSITÓRIO
            Dictionary<string, ConexaoSqlClient> dicConexoes = new Dictionary<string, ConexaoSqlClient>();

            foreach (Pegar_Meta_Dados_Pares dr in Arquivos)
            {
                // The complete unit string is the cache key, so paths on the same unit share one
                // connection.
                string sUnidade = Diretorio.Pegar_Unidade(dr.Entrada_Caminho_Completo, Diretorio.ePegar_Unidade_Formato.Completa);

                ConexaoSqlClient objConexao_Repositorio;
                // Null is cached as well, so a unit without a repository is looked up only once
                // per call.
                if (dicConexoes.ContainsKey(sUnidade))
                    objConexao_Repositorio = dicConexoes[sUnidade];

                else
                {
                    objConexao_Repositorio = Pegar_Conexao_Por_Caminho_Completo(dr.Entrada_Caminho_Completo);
                    // Each new unit goes through the path overload, which opens and closes its own
                    // local connection.
                    dicConexoes.Add(sUnidade, objConexao_Repositorio);
                }

                if (objConexao_Repositorio == null)
                {
                    dr.Saida_Arquivo_Existe = false;
                    dr.Saida_Meta_Dados = null;
                    continue;
                }

                // The second element returned by Util._Separar_Unidade_do_Caminho is used as the
                // folder's logical path.
                string[] arPartes = Util._Separar_Unidade_do_Caminho(dr.Entrada_Caminho_Completo).ToArray();
                string sCaminho_Destino = arPartes[1];

                clsArquivo objArquivo = new clsArquivo(null, objConexao_Repositorio);
                if (objArquivo.Carregar_Por_Caminho_Logico(sCaminho_Destino + dr.Entrada_Arquivo_Completo))
                {
                    dr.Saida_Arquivo_Existe = true;
                    clsArquivo_Meta_Dados objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(null, objConexao_Repositorio);
                    objArquivo_Meta_Dados.Arquivo = objArquivo;

                    // Tipo_Carregamento from the caller decides how much of the metadata is
                    // loaded.
                    if (objArquivo_Meta_Dados.Carregar(-1, Tipo_Carregamento))
                    {
                        dr.Saida_Meta_Dados = objArquivo_Meta_Dados;
                    }
                }
                else
                {
                    dr.Saida_Arquivo_Existe = false;
                    dr.Saida_Meta_Dados = null;
                }
            }

            //FECHA TODAS CONEXÕES
            foreach (KeyValuePair<string, ConexaoSqlClient> kvp in dicConexoes)
                kvp.Value?.Fechar();

            dicConexoes.Clear();
        }

        /// <summary>
        /// Deletes a file by full path and name, resolving the repository from the path's unit and
        /// closing both connections afterwards.
        /// </summary>
        public static Exception Excluir_Arquivo(string sCaminho_Completo, string sArquivo_Completo, bool bMover_Lixeira = false)
        {
            ConexaoSqlClient objConexao_Local = null;
            ConexaoSqlClient objConexao_Repositorio = null;

            try
            {
                objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                objConexao_Repositorio = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Completo);
                if (objConexao_Repositorio == null)
                    return new UnidadeInexistente_Exception(sCaminho_Completo);

                return Excluir_Arquivo(objConexao_Repositorio, sCaminho_Completo, sArquivo_Completo, bMover_Lixeira);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                _Fechar_Conexao(objConexao_Local);
                _Fechar_Conexao(objConexao_Repositorio);
            }
        }

        /// <summary>
        /// A blank logical path, or a file that is not found, is not an error: null is returned
        /// with nothing deleted.
        /// </summary>
        public static Exception Excluir_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sArquivo_Completo, bool bMover_Lixeira = false)
        {
            try
            {
                string sCaminho_Origem_Logico = Diretorio.Pegar_Caminho(sCaminho_Completo);
                if (!string.IsNullOrWhiteSpace(sCaminho_Origem_Logico))
                {
                    clsArquivo objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                    if (objArquivo.Carregar_Por_Caminho_Logico(sCaminho_Origem_Logico + sArquivo_Completo))
                        objArquivo.Excluir();
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        // etiquetas que só o próprio sistema grava, por código; não podem ser aplicadas nem retiradas à mão
        private static readonly HashSet<string> myEtiquetas_Somente_Codigo = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "8F3C1A20-5D74-4C9E-B1A6-000000000003",
            "8F3C1A20-5D74-4C9E-B1A6-000000000004"
        };

        /// <summary>
        /// Lists the etiquetas of the repository that owns the path's unit, and returns null when
        /// the unit has no repository. Only the unit part of the path matters here.
        /// </summary>
        public static DataSet Pegar_Etiquetas(string sCaminho_Completo, string sIdioma = "pt", bool bIncluir_Lixeira = false)
        {
            ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            // The local connection is needed only for the unit lookup and is closed right after
            // it.
            ConexaoSqlClient objConexao_Repositorio = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Completo);
            objConexao_Local.Fechar();

            if (objConexao_Repositorio == null)
                return null;

            DataSet dsRetorno = Pegar_Etiquetas(objConexao_Repositorio, sIdioma, bIncluir_Lixeira);

            objConexao_Repositorio.Fechar();

            return dsRetorno;
        }

        public static DataSet Pegar_Etiquetas(ConexaoSqlClient objConexao_Repositorio, string sIdioma = "pt", bool bIncluir_Lixeira = false)
        {
            return clsEtiqueta.Carregar_Todos(objConexao_Repositorio, sIdioma, bIncluir_Lixeira);
        }

        /// <summary>
        /// Opens a repository connection for the path's unit and applies one etiqueta to one file.
        /// A null connection is still passed to the overload below, which returns
        /// ParametroInvalido_Exception for it.
        /// </summary>
        public static Exception Marcar_Arquivo(string sCaminho_Completo, string sArquivo_Completo, string sEtiqueta_ID, short iOrdem = 0, bool bGerar_Log = true)
        {
            try
            {
                ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                ConexaoSqlClient objConexao_Repositorio = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Completo);
                objConexao_Local.Fechar();

                Exception ret = Marcar_Arquivo(objConexao_Repositorio, sCaminho_Completo, sArquivo_Completo, sEtiqueta_ID, iOrdem, bGerar_Log);

                if (objConexao_Repositorio != null)
                    objConexao_Repositorio.Fechar();

                return ret;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Applies one etiqueta at position iOrdem to a file that must exist, returning
        /// FileNotFoundException otherwise. The etiqueta is loaded and checked only when bGerar_Log
        /// is set; when it is clear, the link is inserted with only the ID on the etiqueta object.
        /// Unlike Ajustar_Etiquetas, this path does not consult Etiqueta_Permite_Ajuste_Manual, so
        /// code can set the code-only etiquetas here.
        /// </summary>
        public static Exception Marcar_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sArquivo_Completo, string sEtiqueta_ID, short iOrdem = 0, bool bGerar_Log = true)
        {
            try
            {
                if (objConexao_Repositorio is null)
                    return new ParametroInvalido_Exception(nameof(objConexao_Repositorio));

                if (sEtiqueta_ID.IsNullOrWhiteSpace())
                    return new ParametroInvalido_Exception(nameof(sEtiqueta_ID));

                clsArquivo objArquivo;
                Exception exN = _Pegar_Arquivo_Por_Caminho(objConexao_Repositorio, sCaminho_Completo, sArquivo_Completo, out objArquivo);
                if (exN is object)
                    return exN;

                clsEtiqueta objEtiqueta = new clsEtiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objEtiqueta.ID = sEtiqueta_ID;
                if (bGerar_Log && !objEtiqueta.Carregar())
                    return new ParametroInvalido_Exception(nameof(sEtiqueta_ID));

                Pegar_Sessao_Repositorio(objConexao_Repositorio);

                clsArquivo_Etiqueta objArquivo_Etiqueta = new clsArquivo_Etiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objArquivo_Etiqueta.Arquivo = objArquivo;
                objArquivo_Etiqueta.Etiqueta = objEtiqueta;
                objArquivo_Etiqueta.Ordem = iOrdem;
                // bGerar_Log is passed on to Inserir as well.
                objArquivo_Etiqueta.Inserir(bGerar_Log);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public static Exception Desmarcar_Arquivo(string sCaminho_Completo, string sArquivo_Completo, string sEtiqueta_ID, bool bGerar_Log = true)
        {
            try
            {
                ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                ConexaoSqlClient objConexao_Repositorio = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Completo);
                objConexao_Local.Fechar();

                Exception ret = Desmarcar_Arquivo(objConexao_Repositorio, sCaminho_Completo, sArquivo_Completo, sEtiqueta_ID, bGerar_Log);

                if (objConexao_Repositorio != null)
                    objConexao_Repositorio.Fechar();

                return ret;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Mirror of Marcar_Arquivo that removes the file-etiqueta link. The same preconditions
        /// apply, and bGerar_Log is passed on to Excluir.
        /// </summary>
        public static Exception Desmarcar_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sArquivo_Completo, string sEtiqueta_ID, bool bGerar_Log = true)
        {
            try
            {
                if (objConexao_Repositorio is null)
                    return new ParametroInvalido_Exception(nameof(objConexao_Repositorio));

                if (sEtiqueta_ID.IsNullOrWhiteSpace())
                    return new ParametroInvalido_Exception(nameof(sEtiqueta_ID));

                clsArquivo objArquivo;
                Exception exN = _Pegar_Arquivo_Por_Caminho(objConexao_Repositorio, sCaminho_Completo, sArquivo_Completo, out objArquivo);
                if (exN is object)
                    return exN;

                clsEtiqueta objEtiqueta = new clsEtiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objEtiqueta.ID = sEtiqueta_ID;
                if (bGerar_Log && !objEtiqueta.Carregar())
                    return new ParametroInvalido_Exception(nameof(sEtiqueta_ID));

                Pegar_Sessao_Repositorio(objConexao_Repositorio);

                clsArquivo_Etiqueta objArquivo_Etiqueta = new clsArquivo_Etiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objArquivo_Etiqueta.Arquivo = objArquivo;
                objArquivo_Etiqueta.Etiqueta = objEtiqueta;
                objArquivo_Etiqueta.Excluir(bGerar_Log);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Returns null, not an error, when the path is blank or the file is not found. Otherwise
        /// it returns the file's etiquetas in sIdioma.
        /// </summary>
        public static DataSet Pegar_Etiquetas_Do_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sArquivo_Completo, string sIdioma = "pt")
        {
            clsArquivo objArquivo;
            Exception exN = _Pegar_Arquivo_Por_Caminho(objConexao_Repositorio, sCaminho_Completo, sArquivo_Completo, out objArquivo);
            if (exN is object)
                return null;

            return clsArquivo_Etiqueta.Carregar_Por_Arquivo(objConexao_Repositorio, objArquivo.ID, sIdioma);
        }

        /// <summary>
        /// Returns null when the folder's logical path is blank or the folder can't be loaded.
        /// </summary>
        public static DataSet Pegar_Etiquetas_Do_Diretorio(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sIdioma = "pt")
        {
            string sCaminho_Logico = Diretorio.Pegar_Caminho(sCaminho_Completo);
            if (string.IsNullOrWhiteSpace(sCaminho_Logico))
                return null;

            clsDiretorio objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
            if (!objDiretorio.Carregar_Por_Caminho_Logico(sCaminho_Logico))
                return null;

            return clsArquivo_Etiqueta.Carregar_Por_Diretorio(objConexao_Repositorio, objDiretorio.ID, sIdioma);
        }

        public static DataSet Pegar_Arquivos_Por_Etiqueta(ConexaoSqlClient objConexao_Repositorio, string sEtiqueta_ID)
        {
            return clsArquivo_Etiqueta.Carregar_Arquivos_Por_Etiqueta(objConexao_Repositorio, sEtiqueta_ID);
        }

        /// <summary>
        /// The logical folder path goes straight to the query, so the folder does not need to be
        /// loaded first. Returns null when that path is blank.
        /// </summary>
        public static DataSet Pegar_Arquivos_Por_Etiqueta(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sEtiqueta_ID)
        {
            string sCaminho_Logico = Diretorio.Pegar_Caminho(sCaminho_Completo);
            if (string.IsNullOrWhiteSpace(sCaminho_Logico))
                return null;

            return clsArquivo_Etiqueta.Carregar_Arquivos_Por_Diretorio_e_Etiqueta(objConexao_Repositorio, sCaminho_Logico, sEtiqueta_ID);
        }

        /// <summary>
        /// Same folder query, but this overload opens and closes its own connections and returns
        /// null when the path's unit has no repository.
        /// </summary>
        public static DataSet Pegar_Arquivos_Por_Etiqueta(string sCaminho_Completo, string sEtiqueta_ID)
        {
            ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Repositorio = Pegar_Conexao_Por_Caminho_Completo(objConexao_Local, sCaminho_Completo);
            objConexao_Local.Fechar();

            if (objConexao_Repositorio == null)
                return null;

            DataSet dsRetorno = Pegar_Arquivos_Por_Etiqueta(objConexao_Repositorio, sCaminho_Completo, sEtiqueta_ID);

            objConexao_Repositorio.Fechar();

            return dsRetorno;
        }

        /// <summary>
        /// Identifies one file by its folder path with unit and its file name, for
        /// Ajustar_Etiquetas and Pegar_Arquivos_Fora_Da_Impressao.
        /// </summary>
        public class Ajustar_Etiquetas_Arquivo
        {
            public string Caminho_Completo { get; set; } = string.Empty;
            public string Arquivo_Completo { get; set; } = string.Empty;
        }

        /// <summary>
        /// Applies and removes etiquetas across many files as one all-or-nothing change. Each file
        /// gets only the etiquetas it lacks and loses only those it has, so iAlteracoes counts real
        /// changes. Example: two files, apply {A}, remove {B}; file 1 has only B and file 2 has
        /// only A. File 1 gains A and loses B, file 2 is untouched, and the count is 2.
        /// </summary>
        public static Exception Ajustar_Etiquetas(ConexaoSqlClient objConexao_Repositorio, List<Ajustar_Etiquetas_Arquivo> listArquivos, List<string> listAplicar, List<string> listRetirar, out int iAlteracoes)
        {
            iAlteracoes = 0;

            if (objConexao_Repositorio is null)
                return new ParametroInvalido_Exception(nameof(objConexao_Repositorio));

            if (listArquivos is null || listArquivos.Count == 0)
                return new ParametroInvalido_Exception(nameof(listArquivos));

            // _Normalizar_IDs builds case-insensitive sets, so 'abc' and 'ABC' count as the same
            // etiqueta in both lists.
            HashSet<string> hsAplicar = _Normalizar_IDs(listAplicar);
            HashSet<string> hsRetirar = _Normalizar_IDs(listRetirar);

            // NÃO DEIXA APLICAR E RETIRAR A MESMA ETIQUETA AO MESMO TEMPO
            foreach (string sETIQ_ID in hsAplicar)
            {
                // Example: apply ['x'] and remove ['X '] normalise to the same ID and are refused.
                if (hsRetirar.Contains(sETIQ_ID))
                    return new ParametroInvalido_Exception("A mesma etiqueta foi escolhida para aplicar e para retirar.");
            }

            // ETIQUETA DE SISTEMA SÓ O PRÓPRIO SISTEMA GRAVA, POR CÓDIGO
            foreach (string sETIQ_ID in hsAplicar.Concat(hsRetirar))
            {
                // Code-only etiquetas are refused before anything is read, in both directions.
                if (!Etiqueta_Permite_Ajuste_Manual(sETIQ_ID))
                    return new ParametroInvalido_Exception("Esta etiqueta é gravada só pelo sistema e não pode ser aplicada nem retirada à mão.");
            }

            // With nothing left to apply or remove after normalisation, the method returns before
            // any transaction and iAlteracoes stays 0.
            if (hsAplicar.Count == 0 && hsRetirar.Count == 0)
                return null;

            // The method owns the transaction only when the connection was not already in one. A
            // borrowed transaction is neither committed nor rolled back here, so the caller
            // decides.
            bool bProprietario = !objConexao_Repositorio.Em_Transacao;
            int iGerados = 0;

            try
            {
                // resolve as etiquetas uma vez só, fora do laço dos arquivos
                Dictionary<string, clsEtiqueta> dicEtiquetas = new Dictionary<string, clsEtiqueta>(StringComparer.OrdinalIgnoreCase);
                foreach (string sETIQ_ID in hsAplicar.Concat(hsRetirar))
                {
                    clsEtiqueta objEtiqueta = new clsEtiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                    objEtiqueta.ID = sETIQ_ID;
                    // An unknown etiqueta is returned before the transaction starts, so nothing
                    // has been written yet.
                    if (!objEtiqueta.Carregar())
                        return new ParametroInvalido_Exception("sEtiqueta_ID");

                    // IDs are unique across both sets after the overlap check, so Add never meets
                    // a duplicate key.
                    dicEtiquetas.Add(sETIQ_ID, objEtiqueta);
                }

                // O ajuste em lote funciona como aplicar e desmarcar uma etiqueta de cada vez:
                // tudo ou nada. Se um arquivo não bate, a exception sobe e a transação desfaz
                // inclusive a sessão, para não deixar órfã a que tiver sido gravada antes.
                if (bProprietario)
                    objConexao_Repositorio.Transacao_Begin();

                // The session row is inserted inside the transaction so a rollback removes it
                // along with the links.
                Pegar_Sessao_Repositorio(objConexao_Repositorio);

                foreach (Ajustar_Etiquetas_Arquivo objArquivo_Entrada in listArquivos)
                {
                    clsArquivo objArquivo;
                    Exception exArquivo = _Pegar_Arquivo_Por_Caminho(objConexao_Repositorio, objArquivo_Entrada.Caminho_Completo, objArquivo_Entrada.Arquivo_Completo, out objArquivo);
                    // Throwing instead of returning sends the missing file through the catch, so
                    // changes already made to earlier files are rolled back too.
                    if (exArquivo is object)
                        throw exArquivo;

                    // etiquetas que já estão no arquivo, para conciliar e agir só onde vale
                    HashSet<string> hsJa_Tem = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    DataSet dsTem = clsArquivo_Etiqueta.Carregar_Por_Arquivo(objConexao_Repositorio, objArquivo.ID, "pt");
                    if (dsTem != null && dsTem.Tables.Count > 0)
                    {
                        foreach (DataRow dr in dsTem.Tables[0].Rows)
                            hsJa_Tem.Add(dr["arqet_etiq_id"].ToString());
                    }

                    foreach (string sETIQ_ID in hsAplicar)
                    {
                        // Skipping links that are already present avoids inserting duplicates and
                        // keeps iAlteracoes equal to the real number of changes.
                        if (hsJa_Tem.Contains(sETIQ_ID))
                            continue;

                        clsArquivo_Etiqueta objArquivo_Etiqueta = new clsArquivo_Etiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                        objArquivo_Etiqueta.Arquivo = objArquivo;
                        objArquivo_Etiqueta.Etiqueta = dicEtiquetas[sETIQ_ID];
                        objArquivo_Etiqueta.Ordem = 0;
                        objArquivo_Etiqueta.Inserir(true);
                        iGerados++;
                    }

                    foreach (string sETIQ_ID in hsRetirar)
                    {
                        if (!hsJa_Tem.Contains(sETIQ_ID))
                            continue;

                        clsArquivo_Etiqueta objArquivo_Etiqueta = new clsArquivo_Etiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                        objArquivo_Etiqueta.Arquivo = objArquivo;
                        objArquivo_Etiqueta.Etiqueta = dicEtiquetas[sETIQ_ID];
                        objArquivo_Etiqueta.Excluir(true);
                        iGerados++;
                    }
                }

                if (bProprietario)
                    objConexao_Repositorio.Transacao_Commit(false);

                // Set only after every write succeeded, and after the commit when this method owns
                // the transaction. On failure it stays 0.
                iAlteracoes = iGerados;
                return null;
            }
            catch (Exception ex)
            {
                // só o dono da transação desfaz, se a conexão foi emprestada o rollback fica com quem chamou
                if (bProprietario && objConexao_Repositorio.Em_Transacao)
                    objConexao_Repositorio.Transacao_Rollback();

                return ex;
            }
        }

        /// <summary>
        /// Returns the names of files whose extension is not .PDF (case-insensitive), but only when
        /// the apply list contains either of the two IDs checked below. Otherwise, or when the file
        /// list is null, the result is empty. Example: with the first ID present, files 'a.pdf',
        /// 'b.PDF' and 'c.docx' give ['c.docx'].
        /// </summary>
        public static List<string> Pegar_Arquivos_Fora_Da_Impressao(List<Ajustar_Etiquetas_Arquivo> listArquivos, List<string> listAplicar)
        {
            List<string> listRetorno = new List<string>();

            HashSet<string> hsAplicar = _Normalizar_IDs(listAplicar);
            if (!hsAplicar.Contains("8F3C1A20-5D74-4C9E-B1A6-000000000001")
                && !hsAplicar.Contains("8F3C1A20-5D74-4C9E-B1A6-000000000002"))
            {
                return listRetorno;
            }

            if (listArquivos is null)
                return listRetorno;

            foreach (Ajustar_Etiquetas_Arquivo objArquivo_Entrada in listArquivos)
            {
                // A null name is treated as empty, so it has no extension and is listed.
                if (!Path.GetExtension(objArquivo_Entrada.Arquivo_Completo ?? string.Empty).Equals(".PDF", StringComparison.OrdinalIgnoreCase))
                    listRetorno.Add(objArquivo_Entrada.Arquivo_Completo);
            }

            return listRetorno;
        }

        /// <summary>
        /// Blank IDs are refused. Other IDs are trimmed and compared case-insensitively against the
        /// code-only set, so an ID that differs from a code-only one only in case or surrounding
        /// spaces is refused as well.
        /// </summary>
        public static bool Etiqueta_Permite_Ajuste_Manual(string sEtiqueta_ID)
        {
            if (sEtiqueta_ID.IsNullOrWhiteSpace())
                return false;

            return !myEtiquetas_Somente_Codigo.Contains(sEtiqueta_ID.Trim());
        }

        /// <summary>
        /// A null list gives an empty set, blank entries are dropped and the rest are trimmed.
        /// Example: [' a ', 'A', ' '] gives {'a'}.
        /// </summary>
        private static HashSet<string> _Normalizar_IDs(List<string> listIDs)
        {
            // compara os IDs de etiqueta sem diferenciar maiúsculas de minúsculas
            HashSet<string> hsRetorno = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (listIDs is null)
                return hsRetorno;

            foreach (string sETIQ_ID in listIDs)
            {
                if (!sETIQ_ID.IsNullOrWhiteSpace())
                    hsRetorno.Add(sETIQ_ID.Trim());
            }

            return hsRetorno;
        }

        /// <summary>
        /// Same listing as Pegar_Etiquetas, but the repository is chosen by ID instead of by path
        /// unit, and bIncluir_Lixeira defaults to true here.
        /// </summary>
        public static DataSet Pegar_Etiquetas_Por_Repositorio(string sRepositorio_ID, string sIdioma = "pt", bool bIncluir_Lixeira = true)
        {
            ConexaoSqlClient objConexao_Repositorio = _Pegar_Conexao_Repositorio(sRepositorio_ID);
            if (objConexao_Repositorio == null)
                return null;

            DataSet dsRetorno = Pegar_Etiquetas(objConexao_Repositorio, sIdioma, bIncluir_Lixeira);

            objConexao_Repositorio.Fechar();

            return dsRetorno;
        }

        /// <summary>
        /// Looks an etiqueta up by name in the repository with that ID. A name that is not found is
        /// not an error; both out values stay empty. sEtiqueta_Nome is the name as loaded from the
        /// repository.
        /// </summary>
        public static Exception Pegar_Etiqueta_Por_Nome(string sRepositorio_ID, string sNome, out string sEtiqueta_ID, out string sEtiqueta_Nome)
        {
            sEtiqueta_ID = string.Empty;
            sEtiqueta_Nome = string.Empty;

            try
            {
                ConexaoSqlClient objConexao_Repositorio = _Pegar_Conexao_Repositorio(sRepositorio_ID);
                if (objConexao_Repositorio == null)
                    return new ParametroInvalido_Exception(nameof(sRepositorio_ID));

                clsEtiqueta objEtiqueta = new clsEtiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objEtiqueta.Nome = sNome;

                if (objEtiqueta.Carregar_Por_Nome())
                {
                    sEtiqueta_ID = objEtiqueta.ID;
                    sEtiqueta_Nome = objEtiqueta.Nome;
                }

                objConexao_Repositorio.Fechar();
            }
            catch (Exception ex)
            {
                return ex;
            }

            return null;
        }

        /// <summary>
        /// Validates all three names as non-system before connecting, so a bad name costs no
        /// database work. Then it inserts the session and the etiqueta with its colour, and returns
        /// the new ID through sEtiqueta_ID.
        /// </summary>
        public static Exception Inserir_Etiqueta(string sRepositorio_ID, string sNome, string sNome_Ingles, string sNome_Espanhol, string sDescricao, string sDescricao_Ingles, string sDescricao_Espanhol, int iCor_ARGB, out string sEtiqueta_ID)
        {
            sEtiqueta_ID = string.Empty;

            try
            {
                Exception exValidar = _Validar_Nomes_Etiqueta(sNome, sNome_Ingles, sNome_Espanhol, false);
                if (exValidar is object)
                    return exValidar;

                ConexaoSqlClient objConexao_Repositorio = _Pegar_Conexao_Repositorio(sRepositorio_ID);
                if (objConexao_Repositorio == null)
                    return new ParametroInvalido_Exception(nameof(sRepositorio_ID));

                Pegar_Sessao_Repositorio(objConexao_Repositorio);

                clsEtiqueta objEtiqueta = new clsEtiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objEtiqueta.Nome = sNome;
                objEtiqueta.Nome_Ingles = sNome_Ingles;
                objEtiqueta.Nome_Espanhol = sNome_Espanhol;
                objEtiqueta.Descricao = sDescricao;
                objEtiqueta.Descricao_Ingles = sDescricao_Ingles;
                objEtiqueta.Descricao_Espanhol = sDescricao_Espanhol;
                objEtiqueta.Cor = _Pegar_Cor(iCor_ARGB);
                objEtiqueta.Inserir();

                sEtiqueta_ID = objEtiqueta.ID;

                objConexao_Repositorio.Fechar();
            }
            catch (Exception ex)
            {
                return ex;
            }

            return null;
        }

        /// <summary>
        /// Loads the etiqueta first because validation depends on its Sistema flag. Every text
        /// field and the colour are then overwritten, so callers must pass the current values for
        /// anything that should stay. Unlike Inserir_Etiqueta, no session row is inserted before
        /// the write.
        /// </summary>
        public static Exception Atualizar_Etiqueta(string sRepositorio_ID, string sEtiqueta_ID, string sNome, string sNome_Ingles, string sNome_Espanhol, string sDescricao, string sDescricao_Ingles, string sDescricao_Espanhol, int iCor_ARGB)
        {
            try
            {
                ConexaoSqlClient objConexao_Repositorio = _Pegar_Conexao_Repositorio(sRepositorio_ID);
                if (objConexao_Repositorio == null)
                    return new ParametroInvalido_Exception(nameof(sRepositorio_ID));

                clsEtiqueta objEtiqueta = new clsEtiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objEtiqueta.ID = sEtiqueta_ID;
                if (!objEtiqueta.Carregar())
                {
                    objConexao_Repositorio.Fechar();
                    return new ParametroInvalido_Exception(nameof(sEtiqueta_ID));
                }

                Exception exValidar = _Validar_Nomes_Etiqueta(sNome, sNome_Ingles, sNome_Espanhol, objEtiqueta.Sistema);
                if (exValidar is object)
                {
                    objConexao_Repositorio.Fechar();
                    return exValidar;
                }

                objEtiqueta.Nome = sNome;
                objEtiqueta.Nome_Ingles = sNome_Ingles;
                objEtiqueta.Nome_Espanhol = sNome_Espanhol;
                objEtiqueta.Descricao = sDescricao;
                objEtiqueta.Descricao_Ingles = sDescricao_Ingles;
                objEtiqueta.Descricao_Espanhol = sDescricao_Espanhol;
                objEtiqueta.Cor = _Pegar_Cor(iCor_ARGB);
                objEtiqueta.Atualizar();

                objConexao_Repositorio.Fechar();
            }
            catch (Exception ex)
            {
                return ex;
            }

            return null;
        }

        public static Exception Descontinuar_Etiqueta(string sRepositorio_ID, string sEtiqueta_ID)
        {
            return _Definir_Lixeira_Etiqueta(sRepositorio_ID, sEtiqueta_ID, true);
        }

        public static Exception Restaurar_Etiqueta(string sRepositorio_ID, string sEtiqueta_ID)
        {
            return _Definir_Lixeira_Etiqueta(sRepositorio_ID, sEtiqueta_ID, false);
        }

        /// <summary>
        /// Sets or clears Lixeira on a non-system etiqueta. System etiquetas are refused with
        /// SomenteLeitura_Exception in both directions, so Restaurar_Etiqueta can't change one
        /// either.
        /// </summary>
        private static Exception _Definir_Lixeira_Etiqueta(string sRepositorio_ID, string sEtiqueta_ID, bool bLixeira)
        {
            try
            {
                ConexaoSqlClient objConexao_Repositorio = _Pegar_Conexao_Repositorio(sRepositorio_ID);
                if (objConexao_Repositorio == null)
                    return new ParametroInvalido_Exception(nameof(sRepositorio_ID));

                clsEtiqueta objEtiqueta = new clsEtiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                objEtiqueta.ID = sEtiqueta_ID;
                if (!objEtiqueta.Carregar())
                {
                    objConexao_Repositorio.Fechar();
                    return new ParametroInvalido_Exception(nameof(sEtiqueta_ID));
                }

                if (objEtiqueta.Sistema)
                {
                    objConexao_Repositorio.Fechar();
                    return new SomenteLeitura_Exception("A etiqueta \"#" + objEtiqueta.Nome + "\" é de sistema e não pode ser descontinuada, porque o ERP a lê pelo código.");
                }

                objEtiqueta.Lixeira = bLixeira;
                objEtiqueta.Atualizar();

                objConexao_Repositorio.Fechar();
            }
            catch (Exception ex)
            {
                return ex;
            }

            return null;
        }

        public static string Normalizar_Nome_Etiqueta(string sNome)
        {
            return clsEtiqueta.Normalizar_Nome(sNome);
        }

        public static string Validar_Nome_Etiqueta(string sNome, bool bSistema)
        {
            return clsEtiqueta.Validar_Nome(sNome, bSistema);
        }

        /// <summary>
        /// Only the main name is required, and an empty sErro means valid. The English and Spanish
        /// names are checked only when not blank, and the first failing message is returned.
        /// </summary>
        private static Exception _Validar_Nomes_Etiqueta(string sNome, string sNome_Ingles, string sNome_Espanhol, bool bSistema)
        {
            string sErro = clsEtiqueta.Validar_Nome(sNome, bSistema);
            if (!sErro.IsNullOrWhiteSpace())
                return new ParametroInvalido_Exception(sErro);

            if (!sNome_Ingles.IsNullOrWhiteSpace())
            {
                sErro = clsEtiqueta.Validar_Nome(sNome_Ingles, bSistema);
                if (!sErro.IsNullOrWhiteSpace())
                    return new ParametroInvalido_Exception(sErro);
            }

            if (!sNome_Espanhol.IsNullOrWhiteSpace())
            {
                sErro = clsEtiqueta.Validar_Nome(sNome_Espanhol, bSistema);
                if (!sErro.IsNullOrWhiteSpace())
                    return new ParametroInvalido_Exception(sErro);
            }

            return null;
        }

        /// <summary>
        /// Resolves a repository by ID through a short-lived local connection. The caller closes
        /// the result, which is null for an unknown ID.
        /// </summary>
        private static ConexaoSqlClient _Pegar_Conexao_Repositorio(string sRepositorio_ID)
        {
            ConexaoSqlClient objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Repositorio = Pegar_Conexao_Por_ID(objConexao_Local, sRepositorio_ID);
            objConexao_Local.Fechar();

            return objConexao_Repositorio;
        }

        /// <summary>
        /// FromArgb reads the int as 0xAARRGGBB. Example: 0xFF0000FF taken as an int gives opaque
        /// blue, while int.MinValue gives Color.Empty.
        /// </summary>
        private static System.Drawing.Color _Pegar_Cor(int iCor_ARGB)
        {
            if (iCor_ARGB == cntEtiqueta_Sem_Cor)
                return System.Drawing.Color.Empty;

            return System.Drawing.Color.FromArgb(iCor_ARGB);
        }

        /// <summary>
        /// Checks a blank logical path first, then a blank file name, then looks the file up. Each
        /// failure is returned as an exception, and objArquivo is set only on success.
        /// </summary>
        private static Exception _Pegar_Arquivo_Por_Caminho(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sArquivo_Completo, out clsArquivo objArquivo)
        {
            objArquivo = null;

            string sCaminho_Logico = Diretorio.Pegar_Caminho(sCaminho_Completo);
            if (string.IsNullOrWhiteSpace(sCaminho_Logico))
                return new ParametroInvalido_Exception(nameof(sCaminho_Completo));

            if (sArquivo_Completo.IsNullOrWhiteSpace())
                return new ParametroInvalido_Exception(nameof(sArquivo_Completo));

            clsArquivo objArquivoTemp = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
            if (!objArquivoTemp.Carregar_Por_Caminho_Logico(sCaminho_Logico + sArquivo_Completo))
                return new FileNotFoundException("O arquivo não existe no repositório. [" + sCaminho_Completo + sArquivo_Completo + "]");

            objArquivo = objArquivoTemp;

            return null;
        }

        /// <summary>
        /// Queues repository files, downloads them into a new temp folder and zips them into one
        /// archive. The queue persists until Limpar, so one instance can be zipped again.
        /// </summary>
        public class Download_ZIP
        {
            public class Arquivo
            {
                public string Caminho_Completo_Origem { get; set; } = string.Empty;
                public string Arquivo_Completo { get; set; } = string.Empty;
            }

            private List<Arquivo> myArquivos = new List<Arquivo>();

            public void Limpar()
            {
                myArquivos = new List<Arquivo>();
            }

            public void Adicionar(string sCaminho_Completo_Origem, string sArquivo_Completo)
            {
                Arquivo objArquivo = new Arquivo();
                objArquivo.Caminho_Completo_Origem = sCaminho_Completo_Origem;
                objArquivo.Arquivo_Completo = sArquivo_Completo;
                myArquivos.Add(objArquivo);
            }

            /// <summary>
            /// Downloads each queued file into a fresh GUID-named folder under the temp path, then
            /// creates sCaminho_Destino plus the archive name and adds each file by name.
            /// sCaminho_Destino needs a trailing separator because it is concatenated directly.
            /// </summary>
            public Exception Download_Arquivo_Zipado(string sCaminho_Destino, string sNome_Arquivo_ZIP)
            {
                if (myArquivos.Count == 0)
                    return new Exception("A fila de arquivos para download está vazia.");

                string sCaminho_Temp;
                Chilkat.Zip objZipar;
                bool bApenasUm;

                sCaminho_Temp = System.IO.Path.GetTempPath();
                // The check appends '\' when the temp path lacks one, so the folder name can be
                // concatenated.
                if (sCaminho_Temp.CALTARIX_Pegar_Direita(1) != "\\")
                    sCaminho_Temp += "\\";

                // A new GUID folder per call keeps concurrent calls from sharing downloaded files.
                sCaminho_Temp = sCaminho_Temp + Guid.NewGuid().ToString() + "\\";
                Directory.CreateDirectory(sCaminho_Temp);

                // Example: 'lote' becomes 'lote.zip', while 'lote.ZIP' is left unchanged.
                if (Path.GetExtension(sNome_Arquivo_ZIP).ToUpper() != ".ZIP")
                    sNome_Arquivo_ZIP += ".zip";

                foreach (Arquivo objArquivo in myArquivos)
                {
                    // The first failed download stops the whole zip, and its error is returned.
                    Exception exN = Repositorio.Download_Arquivo(objArquivo.Caminho_Completo_Origem, objArquivo.Arquivo_Completo, sCaminho_Temp);
                    if (exN is object)
                        return exN;
                }

                objZipar = new Chilkat.Zip();
                if (!objZipar.NewZip(sCaminho_Destino + sNome_Arquivo_ZIP))
                    return new Exception(objZipar.LastErrorText);

                bApenasUm = false;

                foreach (Arquivo objArquivo in myArquivos)
                {
                    // With false as the second argument, Chilkat stores each entry under its file
                    // name alone, not under its temp folder path.
                    if (!objZipar.AppendOneFileOrDir(sCaminho_Temp + objArquivo.Arquivo_Completo, bApenasUm))
                        return new Exception(objZipar.LastErrorText);
                }

                // Nothing is written to the destination until WriteZipAndClose, so an error before
                // it leaves no archive.
                if (!objZipar.WriteZipAndClose())
                    return new Exception(objZipar.LastErrorText);

                return null;
            }
        }
    }
}
