/*
 * Stores files, HTML text and tags in per-unit SQL Server repository databases and reads them
 * back. Entry points that take a path first open a connection from
 * GlobalUtil.Logon.String_Conexao. They use it only to find the repository record for the path's
 * unit, then open a second connection to the database named by _Pegar_Nome_Db and close both when
 * done. File uploads deflate-compress the file into base64 with Chilkat, and _Upload_Arquivo
 * writes the file row, metadata, content, thumbnail and log row in one transaction, raising
 * CALTARIX_Upload_Arquivo_Duplicado when the logical path is taken. Downloads decode and inflate
 * the content again, and Download_ZIP stages queued files in a temp folder before zipping them.
 * Many methods report failure by returning an Exception, with null meaning no error, and all of
 * them read the current session from GlobalUtil.Sessao.Sessao_Atual.
 */
using CALTARIX.Exceptions;
using CALTARIX.Exceptions.IO;
using BriveVan.Global;
using BriveVan.Objetos.Repositorio;
using Chilkat;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;

using static CALTARIX.Extensions.Extensoes;

namespace CALTARIX.IO
{
  public static class Repositorio
  {
    /// <summary>
    /// Sentinel for iCor_ARGB: _Pegar_Cor turns exactly this value into Color.Empty, so a tag is
    /// stored with no colour. Because int.MinValue is 0x80000000 (alpha 128, red, green and blue
    /// 0), that one ARGB colour cannot be chosen as a real tag colour.
    /// </summary>
    public const int cntEtiqueta_Sem_Cor = int.MinValue;

    /// <summary>
    /// Raised by _Upload_Arquivo with a null sender when a file already exists at the target
    /// logical path. Handlers may rewrite Acao_Duplicacao and Acao_Mensagem_Cancelamento on the
    /// args to keep, replace or cancel. Handlers run synchronously inside the open upload
    /// transaction. Being static, every subscriber sees uploads from every caller of this class.
    /// </summary>
    public static event EventHandler<CALTARIX_Arquivo_Duplicado_EventArgs> CALTARIX_Upload_Arquivo_Duplicado;

    /// <summary>
    /// Unit 0 maps to the logon database itself, or to an empty name if that is null. Any other
    /// unit gets its own database named logon database, underscore, repository ID, upper-cased with
    /// every hyphen turned into an underscore. Example: database "Docs" and ID "ab-12" give
    /// "DOCS_AB-12" after ToUpper, then "DOCS_AB_12" after Replace. Hyphens in the logon database
    /// name are replaced as well.
    /// </summary>
    private static string _Pegar_Nome_Db(clsRepositorio_Local objRepositorio)
    {
      if (objRepositorio.Unidade == 0) return GlobalUtil.Logon.SQL_Banco_Dados ?? "";
      else return (GlobalUtil.Logon.SQL_Banco_Dados + "_" + objRepositorio.ID).ToUpper().Replace('-', '_');
    }

    /// <summary>
    /// Copies the current global session into the repository database by inserting a clsSessao row
    /// with the same ID, build, logon start, module and station name. Records written afterwards on
    /// that connection can then refer to the session. Returns null and inserts nothing when there
    /// is no current session or its ID is blank. Every call inserts again; the upload, download
    /// log, tag marking and tag insertion paths call it right before their writes.
    /// </summary>
    private static clsSessao Pegar_Sessao_Repositorio(ConexaoSqlClient objConexao_Repositorio)
    {
      if (GlobalUtil.Sessao.Sessao_Atual != null && !GlobalUtil.Sessao.Sessao_Atual.ID.IsNullOrWhiteSpace())
      {
        clsSessao _Sessao = new clsSessao(GlobalUtil.Logon.Usuario_Logado, objConexao_Repositorio);
        _Sessao.ID = GlobalUtil.Sessao.Sessao_Atual.ID;
        _Sessao.Build = GlobalUtil.Sessao.Sessao_Atual.Build;
        _Sessao.Logon_Inicio = GlobalUtil.Sessao.Sessao_Atual.Logon_Inicio;
        _Sessao.Modulo = GlobalUtil.Sessao.Sessao_Atual.Modulo;
        _Sessao.Nome_Estacao = GlobalUtil.Sessao.Sessao_Atual.Nome_Estacao;
        // Inserir runs on objConexao_Repositorio, so when that connection has an open transaction
        // the session row is committed or rolled back together with the rest of the work.
        _Sessao.Inserir();
        return _Sessao;
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Creates the SQL Server database for a repository whose unit is above zero, using the master
    /// connection string. Unit 0 or below uses the logon database, so nothing is created and null
    /// is returned. An unloaded repository throws ParametroInvalido_Exception instead of returning
    /// it. A failure from the master connection is returned as the Exception.
    /// </summary>
    public static Exception Criar_Banco_Dados(clsRepositorio_Local objRepositorio)
    {
      if (!objRepositorio.Carregado) throw new ParametroInvalido_Exception("objRepositorio");
      if (objRepositorio.Unidade > 0)
      {
        string _Nome_BD = _Pegar_Nome_Db(objRepositorio);
        try
        {
          ConexaoSqlClient _objConexao_Master = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao_Master);
          // The name is wrapped in square brackets with each "]" doubled, which is how SQL Server
          // escapes a delimited identifier, so a name containing "]" still forms one identifier.
          _objConexao_Master.Executar_Sql("CREATE DATABASE [" + _Nome_BD.Replace("]", "]]") + "]");
          _objConexao_Master.Fechar();
          return null;
        }
        catch (Exception e)
        {
          return e;
        }
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Builds a repository database's schema from scripts kept in the admin database.
    /// sp_ADMIN_Repositorio_Pegar_Inicializacao returns two result sets whose rows hold SQL text in
    /// the crupi_sql and crprc_sql columns. All scripts, an updater event and the repository row
    /// are then written in one transaction on the repository database. Call it after
    /// Criar_Banco_Dados for units above zero. Errors come back as the return value; an unloaded
    /// repository throws.
    /// </summary>
    public static Exception Inicializar_Repositorio(clsRepositorio_Local objRepositorio)
    {
      if (!objRepositorio.Carregado) throw new ParametroInvalido_Exception("objRepositorio");
      try
      {
        ConexaoSqlClient _objConexao_Admin = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

        Stored_Procedure _objStored_Procedure_Parametros = new Stored_Procedure("sp_ADMIN_Repositorio_Pegar_Inicializacao");
        _objConexao_Admin.Carregar_Stored_Procedure(_objStored_Procedure_Parametros);
        // The admin connection can be closed here because the result sets are already held in
        // Retorno_DataSet, which the loops below read.
        _objConexao_Admin.Fechar();
        string _Nome_BD = _Pegar_Nome_Db(objRepositorio);

        ConexaoSqlClient _objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.Pegar_String_Conexao(_Nome_BD));
        try
        {
          _objConexao_Local.Transacao_Begin();
          // Every row of table 0 runs before any row of table 1, each table in the order its rows
          // were returned, all inside the local transaction.
          foreach (DataRow dr in _objStored_Procedure_Parametros.Retorno_DataSet.Tables[0].Rows)
          {
            _objConexao_Local.Executar_Sql(dr["crupi_sql"].ToString());
          }
          foreach (DataRow dr in _objStored_Procedure_Parametros.Retorno_DataSet.Tables[1].Rows)
          {
            _objConexao_Local.Executar_Sql(dr["crprc_sql"].ToString());
          }
          // Records the initialisation as updater event 0, successful, with no error text, on the
          // same connection and transaction as the scripts.
          Stored_Procedure _objStored_Procedure_Query = new Stored_Procedure("_sp_UPDATER_Registrar_Evento");
          _objStored_Procedure_Query.Adicionar_Parametro("@updt_pkey", SqlDbType.Int, 0, false);
          _objStored_Procedure_Query.Adicionar_Parametro("@updt_descricao", SqlDbType.VarChar, "Inicialização", false);
          _objStored_Procedure_Query.Adicionar_Parametro("@updt_ignorar_erro", SqlDbType.Bit, false, false);
          _objStored_Procedure_Query.Adicionar_Parametro("@updt_sucesso", SqlDbType.Bit, true, false);
          _objStored_Procedure_Query.Adicionar_Parametro("@updt_erro", SqlDbType.VarChar, string.Empty, false);
          _objConexao_Local.Executar_Stored_Procedure(_objStored_Procedure_Query);

          // Inserts the current session into the new database before the repository row, inside
          // the same transaction; with no current session nothing is inserted.
          clsSessao _objSessao = Pegar_Sessao_Repositorio(_objConexao_Local);
          // Only the description is copied from the clsRepositorio_Local argument into the
          // clsRepositorio row written here.
          clsRepositorio _objRepositorio = new clsRepositorio(GlobalUtil.Sessao.Sessao_Atual, _objConexao_Local);
          _objRepositorio.Descricao = objRepositorio.Descricao;
          _objRepositorio.Inserir();

          _objConexao_Local.Transacao_Commit(false);

          return null;
        }
        catch (Exception e)
        {
          // A failure in any script, in the event call or in the inserts rolls back the work done
          // inside this transaction before the exception is returned.
          _objConexao_Local.Transacao_Rollback();
          return e;
        }
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// Opens a logon connection only to look up the repository record for the path's unit, closes
    /// it, and returns a new connection object for that repository's database. Returns null when no
    /// repository has that unit. The caller must Fechar the returned connection.
    /// </summary>
    public static ConexaoSqlClient Pegar_Conexao_Por_Caminho_Completo(string sCaminho_Completo)
    {
      ConexaoSqlClient _Conexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
      ConexaoSqlClient _Conexao = Pegar_Conexao_Por_Caminho_Completo(_Conexao_Local, sCaminho_Completo);
      _Conexao_Local.Fechar();
      return _Conexao;
    }

    public static ConexaoSqlClient Pegar_Conexao_Por_Caminho_Completo(ConexaoSqlClient objConexao_Local, string sCaminho_Completo)
    {
      // The unit is taken in the Completa format and resolved exactly as in
      // Pegar_Conexao_Por_Unidade.
      string _Unidade = Diretorio.Pegar_Unidade(sCaminho_Completo, Diretorio.ePegar_Unidade_Formato.Completa);
      return Pegar_Conexao_Por_Unidade(objConexao_Local, _Unidade);
    }

    public static ConexaoSqlClient Pegar_Conexao_Por_Unidade(string sUnidade)
    {
      ConexaoSqlClient _Conexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
      ConexaoSqlClient _Conexao = Pegar_Conexao_Por_Unidade(_Conexao_Local, sUnidade);
      _Conexao_Local.Fechar();
      return _Conexao;
    }

    /// <summary>
    /// Keeps only the digits of sUnidade and loads the repository record with that unit number on
    /// objConexao_Local. Convert.ToInt32 gives 0 for a null string and throws for an empty or
    /// non-numeric one. Unit 0 resolves to the logon database through _Pegar_Nome_Db. Returns null
    /// when no record has the unit.
    /// </summary>
    public static ConexaoSqlClient Pegar_Conexao_Por_Unidade(ConexaoSqlClient objConexao_Local, string sUnidade)
    {
      clsRepositorio_Local _objRepositorio = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao_Local);
      _objRepositorio.Unidade = Convert.ToInt32(sUnidade.CALTARIX_Pegar_Numeros());
      if (_objRepositorio.Carregar_Por_Unidade())
      {
        string _Nome_BD = _Pegar_Nome_Db(_objRepositorio);
        return new ConexaoSqlClient(GlobalUtil.Logon.Pegar_String_Conexao(_Nome_BD));
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Same as the unit lookup but keyed by repository ID through Carregar; the tag methods reach
    /// it through _Pegar_Conexao_Repositorio.
    /// </summary>
    public static ConexaoSqlClient Pegar_Conexao_Por_ID(ConexaoSqlClient objConexao_Local, string sID_Repositorio)
    {
      clsRepositorio_Local _objRepositorio = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao_Local);
      _objRepositorio.ID = sID_Repositorio;
      if (_objRepositorio.Carregar())
      {
        string _Nome_BD = _Pegar_Nome_Db(_objRepositorio);
        return new ConexaoSqlClient(GlobalUtil.Logon.Pegar_String_Conexao(_Nome_BD));
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Resolves the repository from the destination path's unit, uploads, then closes both
    /// connections. _Conexao is null when no repository matches the unit, so it is only closed when
    /// set.
    /// </summary>
    public static Exception Upload_HTML_Nativo(string sNome, string sHTML, string sCaminho_Destino, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Manter_Ambos)
    {
      ConexaoSqlClient _Conexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
      ConexaoSqlClient _Conexao = Pegar_Conexao_Por_Caminho_Completo(_Conexao_Local, sCaminho_Destino);
      Exception x = Upload_HTML_Nativo(_Conexao, sNome, sHTML, sCaminho_Destino, eAcao_Duplicacao);
      _Conexao_Local.Fechar();
      if (_Conexao != null) _Conexao.Fechar();
      return x;
    }

    /// <summary>
    /// Runs Diretorio.Criar on the destination first, then loads the directory record by the path's
    /// logical part and hands over to the clsDiretorio overload. A blank logical path or a
    /// directory record that cannot be loaded also returns null, so a null result alone does not
    /// show that content was stored.
    /// </summary>
    public static Exception Upload_HTML_Nativo(ConexaoSqlClient objConexao_Repositorio, string sNome, string sHTML, string sCaminho_Destino, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Manter_Ambos)
    {
      #region BASIC VALIDATIONS
      try
      {
        Diretorio.Criar(sCaminho_Destino);
      }
      catch (Exception e)
      {
        return e;
      }
      #endregion

      try
      {
        Exception _Retorno = null;

        // The logical path is the directory key inside the repository; it comes back blank when it
        // cannot be separated from the unit.
        string _Caminho_Lógico = Diretorio.Pegar_Caminho(sCaminho_Destino);
        if (!string.IsNullOrWhiteSpace(_Caminho_Lógico))
        {
          clsDiretorio _objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
          if (_objDiretorio.Carregar_Por_Caminho_Logico(_Caminho_Lógico))
          {
            _Retorno = Upload_HTML_Nativo(objConexao_Repositorio, sNome, sHTML, _objDiretorio, eAcao_Duplicacao);
          }
          else
          {
            //Não foi possível localizar o diretório destino no Repositório.
          }
        }
        else
        {
          //Não foi possível separar o caminho da unidade.
        }

        return _Retorno;
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// HTML text has no source file, so its metadata is built here. Both dates come from the
    /// repository server clock, every attribute flag is false, size is 0 and the source path is
    /// empty. Name and extension come from sNome; for example, "relatorio.html" gives "relatorio"
    /// and ".html". The detached objects take a null session and are copied into connected ones by
    /// _Upload_Arquivo.
    /// </summary>
    public static Exception Upload_HTML_Nativo(ConexaoSqlClient objConexao_Repositorio, string sNome, string sHTML, clsDiretorio objDiretorio, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Manter_Ambos)
    {
      clsArquivo _objArquivo = new clsArquivo(null);
      _objArquivo.Nome = Path.GetFileNameWithoutExtension(sNome);
      _objArquivo.Extensao = Path.GetExtension(sNome);
      #region FAKE META-DATA
      clsArquivo_Meta_Dados _objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(null);
      _objArquivo_Meta_Dados.Data_Criacao = objConexao_Repositorio.Pegar_Data_Servidor();
      _objArquivo_Meta_Dados.Data_Alteracao = objConexao_Repositorio.Pegar_Data_Servidor();
      _objArquivo_Meta_Dados.Oculto = false;
      _objArquivo_Meta_Dados.Somente_Leitura = false;
      _objArquivo_Meta_Dados.Sistema = false;
      _objArquivo_Meta_Dados.Tamanho = 0;
      _objArquivo_Meta_Dados.Caminho_Origem = string.Empty;
      #endregion
      return _Upload_Arquivo(objConexao_Repositorio, _objArquivo, _objArquivo_Meta_Dados, objDiretorio, clsArquivo_Meta_Dados.eDado_Tipo.HTML, sHTML, null, eAcao_Duplicacao);
    }

    /// <summary>
    /// Path-based overload: resolves the repository from sCaminho_Destino's unit, uploads under the
    /// source file's own name, and closes both connections, closing the repository one only when it
    /// was found.
    /// </summary>
    public static Exception Upload_Arquivo(string sArquivo_Origem, string sCaminho_Destino)
    {
      ConexaoSqlClient _Conexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
      ConexaoSqlClient _Conexao = Pegar_Conexao_Por_Caminho_Completo(_Conexao_Local, sCaminho_Destino);
      Exception x = Upload_Arquivo(_Conexao, sArquivo_Origem, sCaminho_Destino);
      _Conexao_Local.Fechar();
      if (_Conexao != null) _Conexao.Fechar();
      return x;
    }

    public static Exception Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sArquivo_Origem, string sCaminho_Destino)
    {
      // Keeps the source file's name, for example "C:\tmp\a.pdf" is stored as "a.pdf".
      return Upload_Arquivo(objConexao_Repositorio, sArquivo_Origem, sCaminho_Destino, Path.GetFileName(sArquivo_Origem));
    }

    /// <summary>
    /// The source is checked before Diretorio.Criar runs, so a missing source returns
    /// FileNotFoundException before anything touches the destination. A blank logical path or an
    /// unknown directory record returns null, as in Upload_HTML_Nativo.
    /// </summary>
    public static Exception Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sArquivo_Origem, string sCaminho_Destino, string sNome_Destino)
    {
      #region BASIC VALIDATIONS
      // File.Exists also returns false when the caller lacks permission, which is why the message
      // covers both cases.
      if (!File.Exists(sArquivo_Origem))
      {
        return new System.IO.FileNotFoundException("O arquivo não existe ou acesso negado. [" + sArquivo_Origem + "]");
      }
      try
      {
        Diretorio.Criar(sCaminho_Destino);
      }
      catch (Exception e)
      {
        return e;
      }
      #endregion

      try
      {
        Exception _Retorno = null;

        string _Caminho_Lógico = Diretorio.Pegar_Caminho(sCaminho_Destino);
        if (!string.IsNullOrWhiteSpace(_Caminho_Lógico))
        {
          clsDiretorio _objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
          if (_objDiretorio.Carregar_Por_Caminho_Logico(_Caminho_Lógico))
          {
            _Retorno = Upload_Arquivo(objConexao_Repositorio, sArquivo_Origem, sNome_Destino, _objDiretorio);
          }
          else
          {
            //Não foi possível localizar o diretório destino no Repositório.
          }
        }
        else
        {
          //Não foi possível separar o caminho da unidade.
        }

        return _Retorno;
      }
      catch (Exception e)
      {
        return e;
      }
    }

    public static Exception Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sArquivo, clsDiretorio objDiretorio)
    {
      return Upload_Arquivo(objConexao_Repositorio, sArquivo, Path.GetFileName(sArquivo), objDiretorio);
    }

    /// <summary>
    /// Gathers the source file's timestamps, its hidden, read-only and system attributes, its
    /// length and its full path as metadata. The whole file is loaded into a Chilkat BinData,
    /// deflate-compressed in place, and encoded as base64 text. Tamanho keeps the uncompressed
    /// length. A Chilkat failure returns an Exception carrying Global's LastErrorText before
    /// anything is written to the repository.
    /// </summary>
    public static Exception Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sArquivo, string sNome_Destino, clsDiretorio objDiretorio)
    {
      clsArquivo _objArquivo = new clsArquivo(null);
      _objArquivo.Nome = Path.GetFileNameWithoutExtension(sNome_Destino);
      _objArquivo.Extensao = Path.GetExtension(sNome_Destino);
      #region UPLOAD
      FileInfo _objFileInfo = new FileInfo(sArquivo);
      clsArquivo_Meta_Dados _objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(null);
      _objArquivo_Meta_Dados.Data_Criacao = _objFileInfo.CreationTime;
      _objArquivo_Meta_Dados.Data_Alteracao = _objFileInfo.LastWriteTime;
      _objArquivo_Meta_Dados.Oculto = _objFileInfo.Attributes.HasFlag(FileAttributes.Hidden);
      _objArquivo_Meta_Dados.Somente_Leitura = _objFileInfo.Attributes.HasFlag(FileAttributes.ReadOnly);
      _objArquivo_Meta_Dados.Sistema = _objFileInfo.Attributes.HasFlag(FileAttributes.System);
      _objArquivo_Meta_Dados.Tamanho = _objFileInfo.Length;
      _objArquivo_Meta_Dados.Caminho_Origem = _objFileInfo.FullName;
      #endregion
      #region COMPRESSION
      Global _Global = new Global();
      BinData _objBinData = new BinData();
      bool success = _objBinData.LoadFile(sArquivo);
      if (!success)
      {
        return new Exception(_Global.LastErrorText);
      }
      else
      {
        Compression _objCompression = new Compression();
        _objCompression.Algorithm = "deflate";
        // CompressBd replaces the BinData content with the compressed bytes, so GetEncoded below
        // encodes the compressed form; _Download_Arquivo undoes it with DecompressBd and the same
        // deflate algorithm.
        success = _objCompression.CompressBd(_objBinData);
        if (!success)
        {
          return new Exception(_Global.LastErrorText);
        }
        else
        {
          string _String_Base64 = _objBinData.GetEncoded("base64");
          #region Image (Thumbnail)
          Image _Thumbnail = null;
          // Image.FromFile throws for files it cannot read as an image; the catch turns that into
          // no thumbnail, so only image files get one.
          try
          {
            _Thumbnail = Image.FromFile(sArquivo);
          }
          catch
          {
            _Thumbnail = null;
          }
          #endregion
          // No duplicate action is passed, so uploads through this path use Manter_Ambos unless an
          // event handler changes it.
          return _Upload_Arquivo(objConexao_Repositorio, _objArquivo, _objArquivo_Meta_Dados, objDiretorio, clsArquivo_Meta_Dados.eDado_Tipo.Base64, _String_Base64, _Thumbnail);
        }
      }
      #endregion
    }

    /// <summary>
    /// Writes one upload in a single transaction on objConexao_Repositorio: the session row, the
    /// file row (new, reused or replaced), a new metadata row, its content by Tipo_Dado, and an
    /// upload log row. objArquivo and objArquivo_Meta_Dados only carry values; connected copies are
    /// built here. Any exception rolls everything back and is returned. Cancelar rolls back and
    /// returns ArquivoJaExiste_Exception.
    /// </summary>
    private static Exception _Upload_Arquivo(ConexaoSqlClient objConexao_Repositorio, clsArquivo objArquivo, clsArquivo_Meta_Dados objArquivo_Meta_Dados, clsDiretorio objDiretorio, clsArquivo_Meta_Dados.eDado_Tipo Tipo_Dado, string sTexto, Image objImage, clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Manter_Ambos)
    {
      try
      {
        objConexao_Repositorio.Transacao_Begin();

        clsSessao _objSessao = Pegar_Sessao_Repositorio(objConexao_Repositorio);

        clsArquivo _objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
        _objArquivo.Nome = objArquivo.Nome;
        _objArquivo.Extensao = objArquivo.Extensao;
        _objArquivo.Diretorio = objDiretorio;

        // No separator is inserted between the directory's Caminho_Logico and the name. The
        // download and tag lookups build their keys the same way, from the logical path plus the
        // file name.
        string _Caminho_Completo = objDiretorio.Caminho_Logico + objArquivo.Nome + objArquivo.Extensao;
        if (_objArquivo.Carregar_Por_Caminho_Logico(_Caminho_Completo))
        {
          clsArquivo_Meta_Dados _objArquivo_Meta_Dados_Existente = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
          _objArquivo_Meta_Dados_Existente.Arquivo = _objArquivo;
          // Loads the stored file's metadata in Texto mode so the event args can show its size and
          // dates next to the incoming ones.
          _objArquivo_Meta_Dados_Existente.Carregar(-1, clsArquivo_Meta_Dados.eTipo_Carregamento.Texto);

          CALTARIX_Arquivo_Duplicado_EventArgs e = new CALTARIX_Arquivo_Duplicado_EventArgs(_objArquivo, objArquivo_Meta_Dados, _objArquivo_Meta_Dados_Existente);
          e.Acao_Duplicacao = eAcao_Duplicacao;
          // With no subscribers, the caller's eAcao_Duplicacao from the line above decides the
          // outcome.
          CALTARIX_Upload_Arquivo_Duplicado?.Invoke(null, e);
          // Keeping both does no extra work here: the loaded file row stays, and the new metadata
          // and content below are attached to it.
          if (e.Acao_Duplicacao == clsArquivo.eAcao_Arquivo_Duplicado.Manter_Ambos)
          {
            //para manter mais de uma versão, o usuário deve alterar o nome do arquivo antes de chamar este método
          }
          else if (e.Acao_Duplicacao == clsArquivo.eAcao_Arquivo_Duplicado.Substituir)
          {
            // Deletes the existing file row and inserts a new one with the same name in the same
            // directory, so the metadata written below attaches to the new row. All of this stays
            // inside the transaction.
            _objArquivo.Excluir();
            _objArquivo.Diretorio = objDiretorio;
            _objArquivo.Inserir();
          }
          else if (e.Acao_Duplicacao == clsArquivo.eAcao_Arquivo_Duplicado.Cancelar)
          {
            // Cancelling discards the session row already written in this transaction. A blank
            // custom message falls back to a default that names the full logical path.
            objConexao_Repositorio.Transacao_Rollback();
            objArquivo = null;
            if (e.Acao_Mensagem_Cancelamento.IsNullOrWhiteSpace()) return new ArquivoJaExiste_Exception("Este já existe no destino: " + _Caminho_Completo);
            else return new ArquivoJaExiste_Exception(e.Acao_Mensagem_Cancelamento);
          }
        }
        else
        {
          _objArquivo.Inserir();
        }

        #region META-DATA AND DAT
        // A new metadata row is inserted on every upload, replacements included, copying every
        // value gathered by the caller.
        clsArquivo_Meta_Dados _objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
        _objArquivo_Meta_Dados.Arquivo = _objArquivo;
        _objArquivo_Meta_Dados.Data_Criacao = objArquivo_Meta_Dados.Data_Criacao;
        _objArquivo_Meta_Dados.Data_Alteracao = objArquivo_Meta_Dados.Data_Alteracao;
        _objArquivo_Meta_Dados.Oculto = objArquivo_Meta_Dados.Oculto;
        _objArquivo_Meta_Dados.Somente_Leitura = objArquivo_Meta_Dados.Somente_Leitura;
        _objArquivo_Meta_Dados.Sistema = objArquivo_Meta_Dados.Sistema;
        _objArquivo_Meta_Dados.Tamanho = objArquivo_Meta_Dados.Tamanho;
        _objArquivo_Meta_Dados.Caminho_Origem = objArquivo_Meta_Dados.Caminho_Origem;
        _objArquivo_Meta_Dados.Inserir();
        // Content is stored by Tipo_Dado: Base64 for compressed files, plus a thumbnail in a 256
        // by 256 box when an image was decoded; HTML and XML as text; Image from objImage. In this
        // class only Base64 and HTML reach this point, and any other type stores no content.
        if (Tipo_Dado == clsArquivo_Meta_Dados.eDado_Tipo.Base64)
        {
          _objArquivo_Meta_Dados.Upload_Dados_Base64(sTexto);
          if (objImage != null)
          {
            Image _Thumbnail = Funcoes.Imagens.Redimensionar_Total_e_Completar(objImage, 256, 256);
            _objArquivo_Meta_Dados.Upload_Thumbnail(_Thumbnail);
          }
        }
        else if (Tipo_Dado == clsArquivo_Meta_Dados.eDado_Tipo.HTML)
        {
          _objArquivo_Meta_Dados.Upload_Dados_HTML(sTexto);
        }
        else if (Tipo_Dado == clsArquivo_Meta_Dados.eDado_Tipo.XML)
        {
          _objArquivo_Meta_Dados.Upload_Dados_XML(sTexto);
        }
        else if (Tipo_Dado == clsArquivo_Meta_Dados.eDado_Tipo.Image)
        {
          _objArquivo_Meta_Dados.Upload_Dados_Image(objImage);
        }
        #endregion
        #region ARQUIVO LOG
        // Inserts the session again right before the log row, still on the same connection and
        // transaction.
        Pegar_Sessao_Repositorio(objConexao_Repositorio);
        clsArquivo_Log _objArquivo_Log = new clsArquivo_Log(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
        _objArquivo_Log.Arquivo = _objArquivo;
        // Revisao is read from the metadata row inserted above, so the log points at the revision
        // this upload created.
        _objArquivo_Log.Revisao = _objArquivo_Meta_Dados.Revisao;
        _objArquivo_Log.Log_Tipo = clsArquivo_Log.eLog_Tipo.Upload;
        // For example, "Destino: \docs\a.pdf | Origem: C:\tmp\a.pdf". For HTML uploads the origin
        // part is empty because Caminho_Origem is empty.
        _objArquivo_Log.Observacoes = "Destino: " + objDiretorio.Caminho_Logico + objArquivo.Nome + objArquivo.Extensao + " | Origem: " + objArquivo_Meta_Dados.Caminho_Origem;
        _objArquivo_Log.Inserir();
        #endregion

        objConexao_Repositorio.Transacao_Commit(false);

        return null;
      }
      catch (Exception e)
      {
        // Rolls back the session, file, metadata, content and log writes made in this transaction.
        objConexao_Repositorio.Transacao_Rollback();
        objArquivo = null;
        return e;
      }
    }

    /// <summary>
    /// Finds the file by logical path plus name on the given connection and writes it into
    /// sCaminho_Destino, which must already exist. A blank logical path or a file that is not found
    /// returns null with nothing written. The destination is used as a plain prefix, so it needs a
    /// trailing separator: "C:\out\" + "a" + ".pdf" gives "C:\out\a.pdf", while "C:\out" would give
    /// "C:\outa.pdf".
    /// </summary>
    public static Exception Download_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Origem_Com_Unidade, string sNome_Arquivo_Com_Extensao, string sCaminho_Destino)
    {
      #region BASIC VALIDATIONS
      if (!Directory.Exists(sCaminho_Destino))
      {
        return new DirectoryNotFoundException("O caminho de destino não existe ou acesso negado. [" + sCaminho_Destino + "]");
      }
      #endregion

      try
      {
        Exception _Retorno = null;

        string _Caminho_Lógico = Diretorio.Pegar_Caminho(sCaminho_Origem_Com_Unidade);
        if (!string.IsNullOrWhiteSpace(_Caminho_Lógico))
        {
          clsArquivo _objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
          if (_objArquivo.Carregar_Por_Caminho_Logico(_Caminho_Lógico + sNome_Arquivo_Com_Extensao))
          {
            return _Download_Arquivo(objConexao_Repositorio, _objArquivo, sCaminho_Destino);
          }
          else
          {
            //Não foi possível localizar o arquivo no Repositório.
          }
        }
        else
        {
          //Não foi possível separar o caminho da unidade.
        }

        return _Retorno;
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// Splits a full origin into path-with-unit and file name through Arquivo.Pegar_Parte, then
    /// calls the three-string overload, which opens and closes its own connections.
    /// </summary>
    public static Exception Download_Arquivo(string sOrigem_Arquivo_Com_Caminho_Completo, string sCaminho_Destino)
    {
      try
      {
        string _Caminho = Arquivo.Pegar_Parte(sOrigem_Arquivo_Com_Caminho_Completo, Arquivo.eParte.Caminho_Com_Unidade);
        string _Arquivo = Arquivo.Pegar_Parte(sOrigem_Arquivo_Com_Caminho_Completo, Arquivo.eParte.Arquivo);
        return Download_Arquivo(_Caminho, _Arquivo, sCaminho_Destino);
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// Opens its own logon and repository connections from the origin path's unit and closes both
    /// at the end. Unlike the connection overload, a file that cannot be found here produces an
    /// explanatory Exception instead of null.
    /// </summary>
    public static Exception Download_Arquivo(string sCaminho_Origem_Com_Unidade, string sNome_Arquivo_Com_Extensao, string sCaminho_Destino)
    {
      #region BASIC VALIDATIONS
      if (!Directory.Exists(sCaminho_Destino))
      {
        return new DirectoryNotFoundException("O caminho de destino não existe ou acesso negado. [" + sCaminho_Destino + "]");
      }
      #endregion

      try
      {
        Exception ex_retorno = null;

        ConexaoSqlClient _Conexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
        ConexaoSqlClient _Conexao = Pegar_Conexao_Por_Caminho_Completo(_Conexao_Local, sCaminho_Origem_Com_Unidade);

        string _Caminho_Lógico = Diretorio.Pegar_Caminho(sCaminho_Origem_Com_Unidade);
        if (!string.IsNullOrWhiteSpace(_Caminho_Lógico))
        {
          clsArquivo _objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, _Conexao);
          if (_objArquivo.Carregar_Por_Caminho_Logico(_Caminho_Lógico + sNome_Arquivo_Com_Extensao))
          {
            ex_retorno = _Download_Arquivo(_Conexao, _objArquivo, sCaminho_Destino);
          }
          else
          {
            ex_retorno = new Exception("Não foi possível serializar o arquivo " + sCaminho_Origem_Com_Unidade + sNome_Arquivo_Com_Extensao + " no destino " + sCaminho_Destino);
          }
        }
        else
        {
          //Não foi possível separar o caminho da unidade.
        }

        _Conexao_Local.Fechar();
        _Conexao.Fechar();

        return ex_retorno;
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// Overload for a clsArquivo already loaded on objConexao_Repositorio; only the destination
    /// folder is checked before writing.
    /// </summary>
    public static Exception Download_Arquivo(ConexaoSqlClient objConexao_Repositorio, clsArquivo objArquivo, string sCaminho_Destino)
    {
      #region BASIC VALIDATIONS
      if (!Directory.Exists(sCaminho_Destino))
      {
        return new DirectoryNotFoundException("O caminho de destino não existe ou acesso negado. [" + sCaminho_Destino + "]");
      }
      #endregion

      return _Download_Arquivo(objConexao_Repositorio, objArquivo, sCaminho_Destino);
    }

    /// <summary>
    /// Loads the file's metadata and, only for Base64 content, decodes, inflates and writes it to
    /// sCaminho_Destino plus name and extension, then logs a Serializacao entry. Content of any
    /// other type, or metadata that cannot be loaded, writes nothing and still returns null. No
    /// transaction is opened here, so the session and log rows are written directly.
    /// </summary>
    private static Exception _Download_Arquivo(ConexaoSqlClient objConexao_Repositorio, clsArquivo objArquivo, string sCaminho_Destino)
    {
      try
      {
        clsArquivo_Meta_Dados _objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
        _objArquivo_Meta_Dados.Arquivo = objArquivo;
        if (_objArquivo_Meta_Dados.Carregar())
        {
          #region DESCOMPRESSION
          Global _Global = new Global();
          if (_objArquivo_Meta_Dados.Dado_Tipo == clsArquivo_Meta_Dados.eDado_Tipo.Base64)
          {
            BinData _objBinData = new BinData();
            // AppendEncoded decodes the base64 into the empty BinData, and DecompressBd then
            // inflates it in place, the reverse of CompressBd in Upload_Arquivo.
            bool success = _objBinData.AppendEncoded(_objArquivo_Meta_Dados.Dado_Base64, "base64");
            if (!success)
            {
              return new Exception(_Global.LastErrorText);
            }
            Compression _objCompression = new Compression();
            _objCompression.Algorithm = "deflate";
            success = _objCompression.DecompressBd(_objBinData);
            if (!success)
            {
              return new Exception(_Global.LastErrorText);
            }
            // The output path is built the same way as in the public overloads, by plain
            // concatenation of folder, name and extension.
            success = _objBinData.WriteFile(sCaminho_Destino + objArquivo.Nome + objArquivo.Extensao);
            if (!success)
            {
              return new Exception(_Global.LastErrorText);
            }
            #region ARQUIVO LOG
            Pegar_Sessao_Repositorio(objConexao_Repositorio);
            clsArquivo_Log _objArquivo_Log = new clsArquivo_Log(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
            _objArquivo_Log.Arquivo = objArquivo;
            _objArquivo_Log.Revisao = _objArquivo_Meta_Dados.Revisao;
            _objArquivo_Log.Log_Tipo = clsArquivo_Log.eLog_Tipo.Serializacao;
            // Records the full path the file was written to, for example "Serializado Em:
            // C:\out\a.pdf".
            _objArquivo_Log.Observacoes = "Serializado Em: " + sCaminho_Destino + objArquivo.Nome + objArquivo.Extensao;
            _objArquivo_Log.Inserir();
            #endregion
          }
          #endregion
        }
        else
        {
          //arquivo não existe no repositório
        }

        return null;
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// Resolves the repository and the file as the download methods do, and passes back the
    /// Dado_Image of the file's metadata through objThumbnail. The out value is null when the
    /// logical path is blank, the file is not found or an exception occurs. The return value is
    /// null unless something threw.
    /// </summary>
    public static Exception Download_Thumbnail(string sCaminho_Completo_Origem, string sArquivo_Completo, out Image objThumbnail)
    {
      try
      {
        Exception _retorno = null;

        objThumbnail = null;

        ConexaoSqlClient _Conexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
        ConexaoSqlClient _Conexao = Pegar_Conexao_Por_Caminho_Completo(_Conexao_Local, sCaminho_Completo_Origem);

        string _Caminho_Lógico = Diretorio.Pegar_Caminho(sCaminho_Completo_Origem);
        if (!string.IsNullOrWhiteSpace(_Caminho_Lógico))
        {
          clsArquivo _objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, _Conexao);
          if (_objArquivo.Carregar_Por_Caminho_Logico(_Caminho_Lógico + sArquivo_Completo))
          {
            _retorno = Download_Thumbnail(_Conexao, _objArquivo, out objThumbnail);
          }
          else
          {
            //Não foi possível localizar o arquivo no Repositório.
          }
        }
        else
        {
          //Não foi possível separar o caminho da unidade.
        }

        _Conexao_Local.Fechar();
        _Conexao.Fechar();

        return _retorno;
      }
      catch (Exception e)
      {
        objThumbnail = null;
        return e;
      }
    }

    /// <summary>
    /// Loads the metadata with the default Carregar and takes whatever Dado_Image holds; when
    /// loading fails, objThumbnail is null and no error is reported.
    /// </summary>
    private static Exception Download_Thumbnail(ConexaoSqlClient objConexao_Repositorio, clsArquivo objArquivo, out Image objThumbnail)
    {
      try
      {
        clsArquivo_Meta_Dados _objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
        _objArquivo_Meta_Dados.Arquivo = objArquivo;
        if (_objArquivo_Meta_Dados.Carregar())
        {
          objThumbnail = _objArquivo_Meta_Dados.Dado_Image;
        }
        else { objThumbnail = null; }
        _objArquivo_Meta_Dados = null;
        return null;
      }
      catch (Exception e)
      {
        objThumbnail = null;
        return e;
      }
    }

    /// <summary>
    /// Returns, through objArquivo_Meta_Dados, a metadata object bound to the repository connection
    /// when the file is found. On that path only the logon connection is closed here, and the
    /// repository connection stays with the returned object. When the file or logical path is
    /// missing, the out value stays null, both connections are closed and null is returned.
    /// </summary>
    public static Exception Pegar_Arquivo(string sCaminho_Completo_Origem, string sArquivo_Completo, out clsArquivo_Meta_Dados objArquivo_Meta_Dados)
    {
      objArquivo_Meta_Dados = null;

      try
      {
        Exception ex_retorno = null;

        ConexaoSqlClient _Conexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
        ConexaoSqlClient _Conexao = Pegar_Conexao_Por_Caminho_Completo(_Conexao_Local, sCaminho_Completo_Origem);

        string _Caminho_Lógico = Diretorio.Pegar_Caminho(sCaminho_Completo_Origem);
        if (!string.IsNullOrWhiteSpace(_Caminho_Lógico))
        {
          clsArquivo _objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, _Conexao);
          if (_objArquivo.Carregar_Por_Caminho_Logico(_Caminho_Lógico + sArquivo_Completo))
          {
            objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(GlobalUtil.Sessao.Sessao_Atual, _Conexao);
            objArquivo_Meta_Dados.Arquivo = _objArquivo;
            objArquivo_Meta_Dados.Carregar();
            _Conexao_Local.Fechar();
            return null;
          }
          else
          {
            //Não foi possível localizar o arquivo no Repositório.
          }
        }
        else
        {
          //Não foi possível separar o caminho da unidade.
        }

        _Conexao_Local.Fechar();
        _Conexao.Fechar();

        return ex_retorno;
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// Batch lookup that fills each item's Saida_Arquivo_Existe and Saida_Meta_Dados. Repository
    /// connections are cached by unit string, opened on first use and all closed at the end. A null
    /// connection for an unknown unit is cached too, and every item on that unit is marked missing.
    /// Records are built with a null session.
    /// </summary>
    public static void Pegar_Meta_Dados(List<Pegar_Meta_Dados_Pares> Arquivos, clsArquivo_Meta_Dados.eTipo_Carregamento Tipo_Carregamento)
    {
      Dictionary<string, ConexaoSqlClient> _Dic_Conexoes = new Dictionary<string, ConexaoSqlClient>();
      foreach (Pegar_Meta_Dados_Pares item in Arquivos)
      {
        #region PEGAR A CONEXÃO
        string _Unidade = Diretorio.Pegar_Unidade(item.Entrada_Caminho_Completo, Diretorio.ePegar_Unidade_Formato.Completa);
        ConexaoSqlClient _Conexao;
        // Example: three items on unit A and one on unit B open only two repository connections,
        // each through the path overload that opens and closes its own logon connection.
        if (_Dic_Conexoes.ContainsKey(_Unidade)) { _Conexao = _Dic_Conexoes[_Unidade]; }
        else
        {
          _Conexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(item.Entrada_Caminho_Completo);
          _Dic_Conexoes.Add(_Unidade, _Conexao);
        }
        #endregion

        if (_Conexao == null)
        {
          item.Saida_Arquivo_Existe = false;
          item.Saida_Meta_Dados = null;
          continue;
        }

        // The logical path comes from element 1 of Util._Separar_Unidade_do_Caminho, whereas the
        // other methods use Diretorio.Pegar_Caminho.
        string _Caminho_Logico = Util._Separar_Unidade_do_Caminho(item.Entrada_Caminho_Completo)[1];
        clsArquivo objArquivo = new clsArquivo(null, _Conexao);
        if (objArquivo.Carregar_Por_Caminho_Logico(_Caminho_Logico + item.Entrada_Arquivo_Completo))
        {
          item.Saida_Arquivo_Existe = true;
          clsArquivo_Meta_Dados objArquivo_Meta_Dados = new clsArquivo_Meta_Dados(null, _Conexao);
          objArquivo_Meta_Dados.Arquivo = objArquivo;
          // If the file exists but its metadata cannot be loaded, Saida_Arquivo_Existe is true and
          // Saida_Meta_Dados keeps whatever value the item already had.
          if (objArquivo_Meta_Dados.Carregar(-1, Tipo_Carregamento))
          {
            item.Saida_Meta_Dados = objArquivo_Meta_Dados;
          }
        }
        else
        {
          item.Saida_Arquivo_Existe = false;
          item.Saida_Meta_Dados = null;
        }
      }
      #region LIBERAR CONEXÕES
      // The null-conditional call skips the cached null entries of unknown units.
      foreach (KeyValuePair<string, ConexaoSqlClient> item in _Dic_Conexoes) item.Value?.Fechar();
      _Dic_Conexoes.Clear();
      #endregion
    }

    /// <summary>
    /// Resolves the repository from sCaminho_Completo's unit, deletes the file there, and closes
    /// both connections.
    /// </summary>
    public static Exception Excluir_Arquivo(string sCaminho_Completo, string sArquivo_Completo, bool bMover_Lixeira = false)
    {
      try
      {
        ConexaoSqlClient _Conexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
        ConexaoSqlClient _Conexao = Pegar_Conexao_Por_Caminho_Completo(_Conexao_Local, sCaminho_Completo);
        Exception ex = Excluir_Arquivo(_Conexao, sCaminho_Completo, sArquivo_Completo, bMover_Lixeira);
        _Conexao_Local.Fechar();
        _Conexao.Fechar();
        return ex;
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// Loads the file by logical path plus file name and calls Excluir on it. A blank logical path
    /// returns null with nothing deleted.
    /// </summary>
    public static Exception Excluir_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sArquivo_Completo, bool bMover_Lixeira = false)
    {
      try
      {
        Exception _Retorno = null;

        string _Caminho_Lógico = Diretorio.Pegar_Caminho(sCaminho_Completo);
        if (!string.IsNullOrWhiteSpace(_Caminho_Lógico))
        {
          clsArquivo _objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
          _objArquivo.Carregar_Por_Caminho_Logico(_Caminho_Lógico + sArquivo_Completo);
          _objArquivo.Excluir();
        }
        else
        {
          //Não foi possível separar o caminho da unidade.
        }

        return _Retorno;
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// Returns every tag of the repository that owns the path, in language sIdioma, including tags
    /// in Lixeira only when bIncluir_Lixeira is true. Returns null when the unit matches no
    /// repository. The logon connection is closed before querying because it is only needed for the
    /// lookup.
    /// </summary>
    public static DataSet Pegar_Etiquetas(string sCaminho_Completo, string sIdioma = "pt", bool bIncluir_Lixeira = false)
    {
      ConexaoSqlClient _Conexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
      ConexaoSqlClient _Conexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(_Conexao_Local, sCaminho_Completo);
      _Conexao_Local.Fechar();
      if (_Conexao == null) return null;
      DataSet _Retorno = Pegar_Etiquetas(_Conexao, sIdioma, bIncluir_Lixeira);
      _Conexao.Fechar();
      return _Retorno;
    }

    public static DataSet Pegar_Etiquetas(ConexaoSqlClient objConexao_Repositorio, string sIdioma = "pt", bool bIncluir_Lixeira = false)
    {
      return clsEtiqueta.Carregar_Todos(objConexao_Repositorio, sIdioma, bIncluir_Lixeira);
    }

    /// <summary>
    /// The logon connection is closed as soon as the repository is resolved. A null repository
    /// connection is passed on and becomes a ParametroInvalido_Exception in the connection
    /// overload.
    /// </summary>
    public static Exception Marcar_Arquivo(string sCaminho_Completo, string sArquivo_Completo, string sEtiqueta_ID, short iOrdem = 0, bool bGerar_Log = true)
    {
      try
      {
        ConexaoSqlClient _Conexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
        ConexaoSqlClient _Conexao = Pegar_Conexao_Por_Caminho_Completo(_Conexao_Local, sCaminho_Completo);
        _Conexao_Local.Fechar();
        Exception ex = Marcar_Arquivo(_Conexao, sCaminho_Completo, sArquivo_Completo, sEtiqueta_ID, iOrdem, bGerar_Log);
        if (_Conexao != null) _Conexao.Fechar();
        return ex;
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// Links tag sEtiqueta_ID to a file at position iOrdem. The file must be found by
    /// _Pegar_Arquivo_Por_Caminho, whose error is returned otherwise. Inserir receives bGerar_Log
    /// unchanged.
    /// </summary>
    public static Exception Marcar_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sArquivo_Completo, string sEtiqueta_ID, short iOrdem = 0, bool bGerar_Log = true)
    {
      try
      {
        #region BASIC VALIDATIONS
        if (objConexao_Repositorio == null) return new ParametroInvalido_Exception("objConexao_Repositorio");
        if (sEtiqueta_ID.IsNullOrWhiteSpace()) return new ParametroInvalido_Exception("sEtiqueta_ID");
        clsArquivo objArquivo; Exception ex = _Pegar_Arquivo_Por_Caminho(objConexao_Repositorio, sCaminho_Completo, sArquivo_Completo, out objArquivo);
        if (ex != null) return ex;
        clsEtiqueta objEtiqueta = new clsEtiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
        objEtiqueta.ID = sEtiqueta_ID;
        // The && short-circuits: with bGerar_Log false, Carregar is skipped, so the tag's
        // existence is not checked and objEtiqueta carries only its ID into the link.
        if (bGerar_Log && !objEtiqueta.Carregar()) return new ParametroInvalido_Exception("sEtiqueta_ID");
        #endregion
        #region SESSÃO
        Pegar_Sessao_Repositorio(objConexao_Repositorio);
        #endregion
        clsArquivo_Etiqueta objArquivo_Etiqueta = new clsArquivo_Etiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
        objArquivo_Etiqueta.Arquivo = objArquivo;
        objArquivo_Etiqueta.Etiqueta = objEtiqueta;
        objArquivo_Etiqueta.Ordem = iOrdem;
        objArquivo_Etiqueta.Inserir(bGerar_Log);
        return null;
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// Same connection pattern as Marcar_Arquivo: the logon connection closes right after the
    /// lookup, and a null repository connection is reported by the inner overload.
    /// </summary>
    public static Exception Desmarcar_Arquivo(string sCaminho_Completo, string sArquivo_Completo, string sEtiqueta_ID, bool bGerar_Log = true)
    {
      try
      {
        ConexaoSqlClient _Conexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
        ConexaoSqlClient _Conexao = Pegar_Conexao_Por_Caminho_Completo(_Conexao_Local, sCaminho_Completo);
        _Conexao_Local.Fechar();
        Exception ex = Desmarcar_Arquivo(_Conexao, sCaminho_Completo, sArquivo_Completo, sEtiqueta_ID, bGerar_Log);
        if (_Conexao != null) _Conexao.Fechar();
        return ex;
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// Runs the same checks as Marcar_Arquivo, including skipping the tag load when bGerar_Log is
    /// false, then removes the file-tag link through Excluir.
    /// </summary>
    public static Exception Desmarcar_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sArquivo_Completo, string sEtiqueta_ID, bool bGerar_Log = true)
    {
      try
      {
        #region BASIC VALIDATIONS
        if (objConexao_Repositorio == null) return new ParametroInvalido_Exception("objConexao_Repositorio");
        if (sEtiqueta_ID.IsNullOrWhiteSpace()) return new ParametroInvalido_Exception("sEtiqueta_ID");
        clsArquivo objArquivo; Exception ex = _Pegar_Arquivo_Por_Caminho(objConexao_Repositorio, sCaminho_Completo, sArquivo_Completo, out objArquivo);
        if (ex != null) return ex;
        clsEtiqueta objEtiqueta = new clsEtiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
        objEtiqueta.ID = sEtiqueta_ID;
        if (bGerar_Log && !objEtiqueta.Carregar()) return new ParametroInvalido_Exception("sEtiqueta_ID");
        #endregion
        #region SESSÃO
        Pegar_Sessao_Repositorio(objConexao_Repositorio);
        #endregion
        clsArquivo_Etiqueta objArquivo_Etiqueta = new clsArquivo_Etiqueta(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
        objArquivo_Etiqueta.Arquivo = objArquivo;
        objArquivo_Etiqueta.Etiqueta = objEtiqueta;
        objArquivo_Etiqueta.Excluir(bGerar_Log);
        return null;
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// Returns null when the path or name is blank or the file is not found, dropping the reason.
    /// Otherwise it returns the tags linked to the file's ID in language sIdioma.
    /// </summary>
    public static DataSet Pegar_Etiquetas_Do_Arquivo(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sArquivo_Completo, string sIdioma = "pt")
    {
      #region BASIC VALIDATIONS
      clsArquivo objArquivo; Exception ex = _Pegar_Arquivo_Por_Caminho(objConexao_Repositorio, sCaminho_Completo, sArquivo_Completo, out objArquivo);
      if (ex != null) return null;
      #endregion
      return clsArquivo_Etiqueta.Carregar_Por_Arquivo(objConexao_Repositorio, objArquivo.ID, sIdioma);
    }

    /// <summary>
    /// Returns null when the logical path is blank or the directory record cannot be loaded;
    /// otherwise it returns the tags of files linked to that directory's ID.
    /// </summary>
    public static DataSet Pegar_Etiquetas_Do_Diretorio(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sIdioma = "pt")
    {
      #region BASIC VALIDATIONS
      string sCaminho_Logico = Diretorio.Pegar_Caminho(sCaminho_Completo);
      if (sCaminho_Logico.IsNullOrWhiteSpace()) return null;
      clsDiretorio objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
      if (!objDiretorio.Carregar_Por_Caminho_Logico(sCaminho_Logico)) return null;
      #endregion
      return clsArquivo_Etiqueta.Carregar_Por_Diretorio(objConexao_Repositorio, objDiretorio.ID, sIdioma);
    }

    /// <summary>
    /// Lists files carrying the tag anywhere in the repository behind objConexao_Repositorio.
    /// </summary>
    public static DataSet Pegar_Arquivos_Por_Etiqueta(ConexaoSqlClient objConexao_Repositorio, string sEtiqueta_ID)
    {
      return clsArquivo_Etiqueta.Carregar_Arquivos_Por_Etiqueta(objConexao_Repositorio, sEtiqueta_ID);
    }

    /// <summary>
    /// Narrows the search to one directory, passing the logical path string rather than a directory
    /// ID, unlike Pegar_Etiquetas_Do_Diretorio.
    /// </summary>
    public static DataSet Pegar_Arquivos_Por_Etiqueta(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sEtiqueta_ID)
    {
      #region BASIC VALIDATIONS
      string sCaminho_Logico = Diretorio.Pegar_Caminho(sCaminho_Completo);
      if (sCaminho_Logico.IsNullOrWhiteSpace()) return null;
      #endregion
      return clsArquivo_Etiqueta.Carregar_Arquivos_Por_Diretorio_e_Etiqueta(objConexao_Repositorio, sCaminho_Logico, sEtiqueta_ID);
    }

    /// <summary>
    /// Resolves the repository from the path's unit and closes the logon connection at once;
    /// returns null when no repository matches.
    /// </summary>
    public static DataSet Pegar_Arquivos_Por_Etiqueta(string sCaminho_Completo, string sEtiqueta_ID)
    {
      ConexaoSqlClient _Conexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
      ConexaoSqlClient _Conexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(_Conexao_Local, sCaminho_Completo);
      _Conexao_Local.Fechar();
      if (_Conexao == null) return null;
      DataSet _Retorno = Pegar_Arquivos_Por_Etiqueta(_Conexao, sCaminho_Completo, sEtiqueta_ID);
      _Conexao.Fechar();
      return _Retorno;
    }

    /// <summary>
    /// Resolves the repository by ID. bIncluir_Lixeira defaults to true here, while Pegar_Etiquetas
    /// defaults it to false.
    /// </summary>
    public static DataSet Pegar_Etiquetas_Por_Repositorio(string sRepositorio_ID, string sIdioma = "pt", bool bIncluir_Lixeira = true)
    {
      ConexaoSqlClient _Conexao = _Pegar_Conexao_Repositorio(sRepositorio_ID);
      if (_Conexao == null) return null;
      DataSet _Retorno = Pegar_Etiquetas(_Conexao, sIdioma, bIncluir_Lixeira);
      _Conexao.Fechar();
      return _Retorno;
    }

    /// <summary>
    /// Both out values start empty and stay empty when no tag has that name. Not finding the name
    /// is not an error: only an unknown repository ID or an exception returns one.
    /// </summary>
    public static Exception Pegar_Etiqueta_Por_Nome(string sRepositorio_ID, string sNome, out string sEtiqueta_ID, out string sEtiqueta_Nome)
    {
      sEtiqueta_ID = string.Empty;
      sEtiqueta_Nome = string.Empty;

      try
      {
        #region BASIC VALIDATIONS
        ConexaoSqlClient _Conexao = _Pegar_Conexao_Repositorio(sRepositorio_ID);
        if (_Conexao == null) return new ParametroInvalido_Exception("sRepositorio_ID");
        #endregion
        clsEtiqueta objEtiqueta = new clsEtiqueta(GlobalUtil.Sessao.Sessao_Atual, _Conexao);
        objEtiqueta.Nome = sNome;
        if (objEtiqueta.Carregar_Por_Nome())
        {
          sEtiqueta_ID = objEtiqueta.ID;
          sEtiqueta_Nome = objEtiqueta.Nome;
        }
        _Conexao.Fechar();
      }
      catch (Exception e)
      {
        return e;
      }
      return null;
    }

    /// <summary>
    /// Creates a tag in the repository with ID sRepositorio_ID and passes its new ID back through
    /// sEtiqueta_ID. The names are validated with bSistema false, so a new tag is always checked as
    /// a non-system tag. iCor_ARGB is mapped by _Pegar_Cor, and cntEtiqueta_Sem_Cor stores no
    /// colour.
    /// </summary>
    public static Exception Inserir_Etiqueta(string sRepositorio_ID, string sNome, string sNome_Ingles, string sNome_Espanhol, string sDescricao, string sDescricao_Ingles, string sDescricao_Espanhol, int iCor_ARGB, out string sEtiqueta_ID)
    {
      sEtiqueta_ID = string.Empty;
      try
      {
        // Validation runs before any connection is opened, so invalid names cost no database round
        // trip.
        Exception _Validacao = _Validar_Nomes_Etiqueta(sNome, sNome_Ingles, sNome_Espanhol, false);
        if (_Validacao != null) return _Validacao;

        #region BASIC VALIDATIONS
        ConexaoSqlClient _Conexao = _Pegar_Conexao_Repositorio(sRepositorio_ID);
        if (_Conexao == null) return new ParametroInvalido_Exception("sRepositorio_ID");
        #endregion
        #region SESSÃO
        Pegar_Sessao_Repositorio(_Conexao);
        #endregion

        clsEtiqueta objEtiqueta = new clsEtiqueta(GlobalUtil.Sessao.Sessao_Atual, _Conexao);
        objEtiqueta.Nome = sNome;
        objEtiqueta.Nome_Ingles = sNome_Ingles;
        objEtiqueta.Nome_Espanhol = sNome_Espanhol;
        objEtiqueta.Descricao = sDescricao;
        objEtiqueta.Descricao_Ingles = sDescricao_Ingles;
        objEtiqueta.Descricao_Espanhol = sDescricao_Espanhol;
        objEtiqueta.Cor = _Pegar_Cor(iCor_ARGB);
        objEtiqueta.Inserir();
        sEtiqueta_ID = objEtiqueta.ID;

        _Conexao.Fechar();
      }
      catch (Exception e)
      {
        return e;
      }
      return null;
    }

    /// <summary>
    /// Loads the tag first so its names are validated against its stored Sistema flag. The
    /// connection is closed on each early return. Every name, description and the colour are
    /// overwritten, so callers must pass current values for the fields they do not mean to change.
    /// </summary>
    public static Exception Atualizar_Etiqueta(string sRepositorio_ID, string sEtiqueta_ID, string sNome, string sNome_Ingles, string sNome_Espanhol, string sDescricao, string sDescricao_Ingles, string sDescricao_Espanhol, int iCor_ARGB)
    {
      try
      {
        #region BASIC VALIDATIONS
        ConexaoSqlClient _Conexao = _Pegar_Conexao_Repositorio(sRepositorio_ID);
        if (_Conexao == null) return new ParametroInvalido_Exception("sRepositorio_ID");

        clsEtiqueta objEtiqueta = new clsEtiqueta(GlobalUtil.Sessao.Sessao_Atual, _Conexao);
        objEtiqueta.ID = sEtiqueta_ID;
        if (!objEtiqueta.Carregar())
        {
          _Conexao.Fechar();
          return new ParametroInvalido_Exception("sEtiqueta_ID");
        }

        Exception _Validacao = _Validar_Nomes_Etiqueta(sNome, sNome_Ingles, sNome_Espanhol, objEtiqueta.Sistema);
        if (_Validacao != null)
        {
          _Conexao.Fechar();
          return _Validacao;
        }
        #endregion

        objEtiqueta.Nome = sNome;
        objEtiqueta.Nome_Ingles = sNome_Ingles;
        objEtiqueta.Nome_Espanhol = sNome_Espanhol;
        objEtiqueta.Descricao = sDescricao;
        objEtiqueta.Descricao_Ingles = sDescricao_Ingles;
        objEtiqueta.Descricao_Espanhol = sDescricao_Espanhol;
        objEtiqueta.Cor = _Pegar_Cor(iCor_ARGB);
        objEtiqueta.Atualizar();

        _Conexao.Fechar();
      }
      catch (Exception e)
      {
        return e;
      }
      return null;
    }

    /// <summary>
    /// Moves the tag to Lixeira through _Definir_Lixeira_Etiqueta.
    /// </summary>
    public static Exception Descontinuar_Etiqueta(string sRepositorio_ID, string sEtiqueta_ID)
    {
      return _Definir_Lixeira_Etiqueta(sRepositorio_ID, sEtiqueta_ID, true);
    }

    /// <summary>
    /// Takes the tag out of Lixeira through _Definir_Lixeira_Etiqueta.
    /// </summary>
    public static Exception Restaurar_Etiqueta(string sRepositorio_ID, string sEtiqueta_ID)
    {
      return _Definir_Lixeira_Etiqueta(sRepositorio_ID, sEtiqueta_ID, false);
    }

    /// <summary>
    /// Loads the tag by ID and sets its Lixeira flag. A system tag is refused with
    /// SomenteLeitura_Exception whatever bLixeira is, so restoring one is refused too. An unknown
    /// repository or tag ID returns ParametroInvalido_Exception.
    /// </summary>
    private static Exception _Definir_Lixeira_Etiqueta(string sRepositorio_ID, string sEtiqueta_ID, bool bLixeira)
    {
      try
      {
        #region BASIC VALIDATIONS
        ConexaoSqlClient _Conexao = _Pegar_Conexao_Repositorio(sRepositorio_ID);
        if (_Conexao == null) return new ParametroInvalido_Exception("sRepositorio_ID");

        clsEtiqueta objEtiqueta = new clsEtiqueta(GlobalUtil.Sessao.Sessao_Atual, _Conexao);
        objEtiqueta.ID = sEtiqueta_ID;
        if (!objEtiqueta.Carregar())
        {
          _Conexao.Fechar();
          return new ParametroInvalido_Exception("sEtiqueta_ID");
        }

        if (objEtiqueta.Sistema)
        {
          _Conexao.Fechar();
          return new SomenteLeitura_Exception("A etiqueta \"#" + objEtiqueta.Nome + "\" é de sistema e não pode ser descontinuada, porque o ERP a lê pelo código.");
        }
        #endregion

        objEtiqueta.Lixeira = bLixeira;
        objEtiqueta.Atualizar();

        _Conexao.Fechar();
      }
      catch (Exception e)
      {
        return e;
      }
      return null;
    }

    public static string Normalizar_Nome_Etiqueta(string sNome)
    {
      return clsEtiqueta.Normalizar_Nome(sNome);
    }

    /// <summary>
    /// Returns status text from clsEtiqueta.Validar_Nome; a blank result means the name passed, as
    /// _Validar_Nomes_Etiqueta reads it.
    /// </summary>
    public static string Validar_Nome_Etiqueta(string sNome, bool bSistema)
    {
      return clsEtiqueta.Validar_Nome(sNome, bSistema);
    }

    /// <summary>
    /// The main name is always validated, while the English and Spanish names are validated only
    /// when non-blank. The first failure wins: a valid main name and an invalid English name return
    /// the English status wrapped in ParametroInvalido_Exception.
    /// </summary>
    private static Exception _Validar_Nomes_Etiqueta(string sNome, string sNome_Ingles, string sNome_Espanhol, bool bSistema)
    {
      string _Status = clsEtiqueta.Validar_Nome(sNome, bSistema);
      if (!_Status.IsNullOrWhiteSpace()) return new ParametroInvalido_Exception(_Status);

      if (!sNome_Ingles.IsNullOrWhiteSpace())
      {
        _Status = clsEtiqueta.Validar_Nome(sNome_Ingles, bSistema);
        if (!_Status.IsNullOrWhiteSpace()) return new ParametroInvalido_Exception(_Status);
      }

      if (!sNome_Espanhol.IsNullOrWhiteSpace())
      {
        _Status = clsEtiqueta.Validar_Nome(sNome_Espanhol, bSistema);
        if (!_Status.IsNullOrWhiteSpace()) return new ParametroInvalido_Exception(_Status);
      }

      return null;
    }

    /// <summary>
    /// Opens a logon connection only to find the repository by ID, then closes it. The caller owns
    /// the returned connection, which is null when the ID is unknown.
    /// </summary>
    private static ConexaoSqlClient _Pegar_Conexao_Repositorio(string sRepositorio_ID)
    {
      ConexaoSqlClient _Conexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
      ConexaoSqlClient _Conexao = Repositorio.Pegar_Conexao_Por_ID(_Conexao_Local, sRepositorio_ID);
      _Conexao_Local.Fechar();
      return _Conexao;
    }

    /// <summary>
    /// Example: 0xFF0000FF, which is -16776961 as an int, gives opaque blue; int.MinValue, the
    /// value of cntEtiqueta_Sem_Cor, gives Color.Empty.
    /// </summary>
    private static Color _Pegar_Cor(int iCor_ARGB)
    {
      if (iCor_ARGB == cntEtiqueta_Sem_Cor) return Color.Empty;
      else return Color.FromArgb(iCor_ARGB);
    }

    /// <summary>
    /// Shared lookup for the tag methods. A blank logical path or a blank file name returns
    /// ParametroInvalido_Exception naming that parameter. A file that is not found returns
    /// FileNotFoundException with the full path. Otherwise it returns null with objArquivo set.
    /// objArquivo stays null on every failure.
    /// </summary>
    private static Exception _Pegar_Arquivo_Por_Caminho(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Completo, string sArquivo_Completo, out clsArquivo objArquivo)
    {
      objArquivo = null;
      #region BASIC VALIDATIONS
      string _Caminho = Diretorio.Pegar_Caminho(sCaminho_Completo);
      if (string.IsNullOrWhiteSpace(_Caminho)) return new ParametroInvalido_Exception("sCaminho_Completo");
      else if (sArquivo_Completo.IsNullOrWhiteSpace()) return new ParametroInvalido_Exception("sArquivo_Completo");
      #endregion
      clsArquivo _objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
      if (!_objArquivo.Carregar_Por_Caminho_Logico(_Caminho + sArquivo_Completo)) return new FileNotFoundException("O arquivo não existe no repositório. [" + sCaminho_Completo + sArquivo_Completo + "]");
      objArquivo = _objArquivo;
      return null;
    }

    /// <summary>
    /// Static, so both values are shared by every caller in the process.
    /// </summary>
    public static string CALTARIX_Last_Session_Tag { get; set; } = string.Empty;
    public static string CALTARIX_Session_Tag { get; set; } = string.Empty;

    /// <summary>
    /// Input and output record for Pegar_Meta_Dados: the Entrada properties are read and the Saida
    /// properties written. TAG is never touched by this class, so it can carry the caller's own
    /// data through the batch.
    /// </summary>
    public class Pegar_Meta_Dados_Pares
    {
      public string Entrada_Caminho_Completo { get; set; } = string.Empty;
      public string Entrada_Arquivo_Completo { get; set; } = string.Empty;
      public object TAG { get; set; } = null;
      public bool Saida_Arquivo_Existe { get; set; } = false;
      public clsArquivo_Meta_Dados Saida_Meta_Dados { get; set; } = null;
    }

    /// <summary>
    /// Queues repository files by full origin path and file name, then downloads them all into a
    /// fresh temp folder and zips them into one archive. The queue is kept across calls until
    /// Limpar.
    /// </summary>
    public class Download_ZIP
    {
      private List<Arquivo> myArquivos = new List<Arquivo>();

      public class Arquivo
      {
        public string Caminho_Completo_Origem { get; set; } = string.Empty;
        public string Arquivo_Completo { get; set; } = string.Empty;
      }

      public void Limpar()
      {
        myArquivos = new List<Arquivo>();
      }

      public void Adicionar(string sCaminho_Completo_Origem, string sArquivo_Completo)
      {
        Arquivo a = new Arquivo();
        a.Caminho_Completo_Origem = sCaminho_Completo_Origem;
        a.Arquivo_Completo = sArquivo_Completo;
        myArquivos.Add(a);
      }

      /// <summary>
      /// An empty queue returns an Exception at once. The first failing download or zip step
      /// returns its Exception and stops. sCaminho_Destino is joined directly to the zip name, so
      /// it needs a trailing separator.
      /// </summary>
      public Exception Download_Arquivo_Zipado(string sCaminho_Destino, string sNome_Arquivo_ZIP)
      {
        if (myArquivos.Count == 0)
        {
          return new Exception("A fila de arquivos para download está vazia.");
        }

        #region SERIALIZAR NA PASTA TEMPORÁRIA
        string sCaminho_Temporario = Path.GetTempPath();
        // Adds a trailing backslash when the temp path lacks one, then a new GUID folder, for
        // example "C:\Temp\" + guid + "\", so separate zip runs never share a staging folder.
        if (sCaminho_Temporario.CALTARIX_Pegar_Direita(1) != "\\") sCaminho_Temporario += "\\";
        sCaminho_Temporario += (Guid.NewGuid().ToString() + "\\");
        Directory.CreateDirectory(sCaminho_Temporario);
        foreach (Arquivo item in myArquivos)
        {
          // The three-string Download_Arquivo opens and closes its own connections, so each queued
          // file costs its own repository lookup.
          Exception ex = Download_Arquivo(item.Caminho_Completo_Origem, item.Arquivo_Completo, sCaminho_Temporario);
          if (ex != null) return ex;
        }
        #endregion

        #region ZIPAR OS ARQUIVOS E GRAVAR NO DESTINO
        // The comparison is case-insensitive through ToUpper: "docs" becomes "docs.zip",
        // "docs.ZIP" is kept, and "docs.txt" becomes "docs.txt.zip".
        if (Path.GetExtension(sNome_Arquivo_ZIP).ToUpper() != ".ZIP") sNome_Arquivo_ZIP += ".zip";
        Zip _objZip = new Zip();
        bool success = _objZip.NewZip(sCaminho_Destino + sNome_Arquivo_ZIP);
        if (!success)
        {
          return new Exception(_objZip.LastErrorText);
        }
        bool bRecurse = false;
        foreach (Arquivo item in myArquivos)
        {
          // Entries are taken from the temp folder by file name alone, so queued files that share
          // a name map to the same temp path. bRecurse false adds just that file.
          success = _objZip.AppendOneFileOrDir(sCaminho_Temporario + item.Arquivo_Completo, bRecurse);
          if (!success)
          {
            return new Exception(_objZip.LastErrorText);
          }
        }

        // The archive is written to disk here; NewZip above only set the target path for it.
        success = _objZip.WriteZipAndClose();
        if (!success)
        {
          return new Exception(_objZip.LastErrorText);
        }
        #endregion

        return null;
      }
    }

    #region EVENTOS
    /// <summary>
    /// Built by _Upload_Arquivo when the target path already holds a file. The Origem values
    /// describe the incoming upload, and the Destino values describe the stored file and its
    /// repository directory. Handlers read them and set Acao_Duplicacao, which arrives holding the
    /// caller's choice, plus Acao_Mensagem_Cancelamento when choosing Cancelar.
    /// </summary>
    public class CALTARIX_Arquivo_Duplicado_EventArgs : EventArgs
    {
      public clsArquivo.eAcao_Arquivo_Duplicado Acao_Duplicacao { get; set; } = clsArquivo.eAcao_Arquivo_Duplicado.Manter_Ambos;
      public string Acao_Mensagem_Cancelamento { get; set; } = string.Empty;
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
      /// Origem_Diretorio takes the incoming metadata's Caminho_Origem, which is the full source
      /// file path including its name, or empty for HTML uploads. objArquivo_Upload.Diretorio must
      /// be set, as _Upload_Arquivo does before raising the event.
      /// </summary>
      public CALTARIX_Arquivo_Duplicado_EventArgs(clsArquivo objArquivo_Upload, clsArquivo_Meta_Dados objArquivo_Meta_Dados_Origem, clsArquivo_Meta_Dados objArquivo_Meta_Dados_Destino)
      {
        Arquivo_Nome = objArquivo_Upload.Nome;
        Arquivo_Extensao = objArquivo_Upload.Extensao;
        Origem_Diretorio = objArquivo_Meta_Dados_Origem.Caminho_Origem;
        Destino_Diretorio = objArquivo_Upload.Diretorio.Caminho_Logico;
        Arquivo_Origem_Tamanho = objArquivo_Meta_Dados_Origem.Tamanho;
        // The formatted sizes are read from the metadata objects as they are, on both sides.
        Arquivo_Origem_Tamanho_Formatado = objArquivo_Meta_Dados_Origem.Tamanho_Formatado;
        Arquivo_Origem_Data_Alteracao = objArquivo_Meta_Dados_Origem.Data_Alteracao;
        Arquivo_Destino_Data_Alteracao = objArquivo_Meta_Dados_Destino.Data_Alteracao;
        Arquivo_Destino_Data_Upload = objArquivo_Meta_Dados_Destino.Data_Upload;
        Arquivo_Destino_Tamanho = objArquivo_Meta_Dados_Destino.Tamanho;
        Arquivo_Destino_Tamanho_Formatado = objArquivo_Meta_Dados_Destino.Tamanho_Formatado;
      }
    }
    #endregion
  }
}
