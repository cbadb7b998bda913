using System;
using System.Data;
using System.IO;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Repositorio;
using CALTARIX.IO;
using Microsoft.Data.SqlClient;
using BriveVan.Global;

namespace BriveVan.Negocios.Chat {
  /// <summary>Envio e download de arquivos do Chat. O arquivo é copiado para o repositório
  /// de arquivos configurado e, a partir daí, é o repositório que o entrega.
  /// </summary>
   public static class Chat_Arquivos {
    /// <summary>Limite quando o pool não diz.</summary>
    public const int cntTamanho_Padrao_MB = 20;

    /// <summary>Máximo de arquivos por envio.</summary>
    public const int cntMaximo_Por_Envio = 10;

    // 50000 é o número RAISERROR de mensagem de regra de negócio em SQL Server.
    private const int cntErro_Regra = 50000;
    /// <summary>2812 = could not find stored procedure.</summary>
    private const int cntErro_Procedure_Inexistente    = 2812;

    /// <summary>
    /// First folder of every upload path; see the example at sDestino.
    /// </summary>
    private const string cntPasta_Raiz = "CHAT";

    /// <summary>Indica se o arquivo é uma imagem, pela extensão.</summary>
    public static bool Eh_Imagem(string sNome) {
      // GetExtension keeps the dot, and lower-casing lets 'Foto.JPG' match '.jpg'. A null name or
      // a name with no extension gives an empty string and returns false.
      string sExtensao = (Path.GetExtension(sNome ?? string.Empty) ?? string.Empty).ToLowerInvariant();

      return Array.IndexOf(cntExtensoes_Imagem, sExtensao) >= 0;
    }
    /// <summary>
    /// Entries must be lower case with the leading dot, the form compared above.
    /// </summary>
    private static readonly string[] cntExtensoes_Imagem = { ".png", ".jpg", ".jpeg", ".gif", ".bmp" };

    /// <summary>
    /// A null objConfiguracao together with a null error means upload is off: either no row came
    /// back, or the database lacks the procedure. Validar then returns the 'not configured'
    /// message.
    /// </summary>
    public static Exception Pegar_Configuracao(out Chat_Anexo_Configuracao objConfiguracao) {
      objConfiguracao = null;
      try {
        DataTable dt = _Carregar(new Stored_Procedure("sp_Negocios_Chat_Anexo_Configuracao"));
        if(dt.Rows.Count == 0) {
          return null;
        }
        DataRow dr     = dt.Rows[0];
        // DBNull, 0 or a negative limit falls back to cntTamanho_Padrao_MB. For example, 0 gives
        // 20 MB and 50 stays 50.
        int     iMax   = dr["rpool_upload_tamanho_max_mb"] == DBNull.Value ? 0 : Convert.ToInt32(dr["rpool_upload_tamanho_max_mb"]);

        // rpool_id must be a non-null uniqueidentifier for the Guid cast.
        objConfiguracao = new Chat_Anexo_Configuracao {
                Pool_ID       = (Guid)dr["rpool_id"],
                Unidade       = Convert.ToInt32(dr["rpool_index_unidade"]),
                Extensoes     = Convert.ToString(dr["rpool_upload_extensoes"]).Trim(),
                Tamanho_Max_MB = iMax > 0 ? iMax : cntTamanho_Padrao_MB
            };
        return null;
        }
      catch(Exception ex) {
        //Banco sem a procedure: não é erro do usuário, apenas não há configuração.
        SqlException objErro = ex as SqlException ?? ex.InnerException as SqlException;
        // Only number 2812 is silenced here. Every other error, including other database errors,
        // goes through _Traduzir.
        if(objErro != null && objErro.Number == cntErro_Procedure_Inexistente) {
          return null;
        }
        return _Traduzir(ex);
      }
    }

    /// <summary>Todas as regras. Chamar antes da confirmação, para o usuário saber que o
    /// arquivo não vai antes de ter escolhido uma sala.</summary>
    public static Exception Validar(Chat_Anexo_Configuracao objConfiguracao, string sArquivo, string sNome) {
      if(objConfiguracao == null) {
        return new MensagemInformativa_Exception("O envio de arquivos não está configurado nesta empresa. Fale com o administrador do sistema.");
      }
      return Repositorio.Validar_Upload(sArquivo, sNome, objConfiguracao.Extensoes, objConfiguracao.Tamanho_Max_MB);
    }

    /// <summary>
    /// Validation runs again before the pool is touched, so a call made without a prior Validar
    /// still rejects the file. gArquivo_ID stays Guid.Empty on any error.
    /// </summary>
    public static Exception Subir(Chat_Anexo_Configuracao objConfiguracao, int iConversa_ID, string sArquivo, string sNome, out Guid gArquivo_ID) {
      gArquivo_ID = Guid.Empty;

      Exception objErro = Validar(objConfiguracao, sArquivo, sNome);
      if(objErro != null) {
        return objErro;
      }

      ConexaoSqlClient objConexao       = null;
      ConexaoSqlClient objConexao_Pool  = null;
      try {
        objConexao       = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
        // The pool connection is looked up through the main one. Both are closed in finally,
        // whichever step failed.
        objConexao_Pool  = Repositorio.Pegar_Conexao_Por_ID(objConexao, objConfiguracao.Pool_ID.ToString());
        if(objConexao_Pool == null) {
          return new MensagemInformativa_Exception("O repositório de arquivos do Chat não foi encontrado. Fale com o administrador do sistema.");
        }

        // Each upload gets its own folder. With Unidade 2 and conversation 15, the path is
        // #2:\CHAT\15\ followed by 32 upper-case hex digits and a backslash. Two files with the
        // same name in one conversation therefore do not collide.
        string sDestino = string.Format("#{0}:\\{1}\\{2}\\{3}\\",
            objConfiguracao.Unidade,
            cntPasta_Raiz,
            iConversa_ID,
            Guid.NewGuid().ToString("N").ToUpperInvariant()
        );

        string sNome_No_Pool;
        Exception objErro_Upload = Repositorio.Upload_Arquivo(
            objConexao_Pool
            , sArquivo
            , sDestino
            , _Nome_No_Pool(sNome)
            , BriveVan.Objetos.Repositorio.clsArquivo.eAcao_Arquivo_Duplicado.Gerar_Revisao
            , out sNome_No_Pool
        );
        if(objErro_Upload != null) {
          return objErro_Upload;
        }

        // The name returned by the pool must parse as a GUID, or Guid.Parse throws and the error
        // is returned. This is the ID that Apagar_Do_Pool expects.
        gArquivo_ID = Guid.Parse(sNome_No_Pool);
        return null;
        }
      catch(Exception ex) {
        return _Traduzir(ex);
      }
      finally {
        _Fechar(objConexao);
        _Fechar(objConexao_Pool);
      }
    }

    /// <summary>Limpeza quando a mensagem não chegou a ser gravada, para que o arquivo
    /// enviado não fique no pool sem dono.</summary>
    public static Exception Apagar_Do_Pool(Guid gPool_ID, Guid gArquivo_ID) {
      // A missing pool and a file that no longer loads both count as success, so the call can be
      // repeated. Errors come back without _Traduzir.
      ConexaoSqlClient objConexao       = null;
      ConexaoSqlClient objConexao_Pool  = null;
      try {
        objConexao       = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
        objConexao_Pool  = Repositorio.Pegar_Conexao_Por_ID(objConexao, gPool_ID.ToString());
        if(objConexao_Pool == null) {
          return null; //Já não existe, que era o objetivo
        }

        clsArquivo objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Pool);

        objArquivo.ID = gArquivo_ID.ToString();
        if(objArquivo.Carregar()) {
          objArquivo.Excluir();
        }
        return null;
        }
      catch(Exception ex) {
        //Chamador é um catch que só quer limpar e seguir, não tem o que fazer com o motivo.
        return ex;
      }
      finally {
        _Fechar(objConexao);
        _Fechar(objConexao_Pool);
      }
    }

    /// <summary>Onde está guardado o arquivo de uma mensagem do usuário.</summary>
    public static Exception Pegar_Local(string sUsuario_ID, long lMensagem_ID, out Chat_Anexo_Local objLocal) {
      // Unlike Pegar_Local_Administrador, this sends the user ID along with the message.
      objLocal = null;
      try {
        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Chat_Anexo_Pegar");

        objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char,   sUsuario_ID);
        objSP.Adicionar_Parametro("@chms_id",   SqlDbType.BigInt, lMensagem_ID);

        return _Ler_Local(_Carregar(objSP), out objLocal);
        }
      catch(Exception ex) {
        return _Traduzir(ex);
      }
    }

    /// <summary>A variação do administrador: onde está guardado o arquivo de qualquer mensagem.</summary>
    public static Exception Pegar_Local_Administrador(long lMensagem_ID, out Chat_Anexo_Local objLocal) {
      objLocal = null;
      try {
        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Chat_Admin_Anexo_Pegar");

        objSP.Adicionar_Parametro("@chms_id", SqlDbType.BigInt, lMensagem_ID);

        return _Ler_Local(_Carregar(objSP), out objLocal);
        }
      catch(Exception ex) {
        return _Traduzir(ex);
      }
    }

    /// <summary>
    /// No row means no attachment and returns an informational error. Only the first row is read.
    /// Both ID columns must be non-null uniqueidentifiers for the Guid casts.
    /// </summary>
    private static Exception _Ler_Local(DataTable dt, out Chat_Anexo_Local objLocal) {
      objLocal = null;
      if(dt.Rows.Count == 0) {
        return new MensagemInformativa_Exception("Esta mensagem não tem arquivo.");
      }

      DataRow dr = dt.Rows[0];

      objLocal = new Chat_Anexo_Local {
              Pool_ID    = (Guid)dr["chax_rpool_id"],
              Arquivo_ID = (Guid)dr["chax_arqui_id"],
              Nome       = Convert.ToString(dr["chax_nome"]),
              Tamanho    = Convert.ToInt64(dr["chax_tamanho"])
          };
      return null;
    }

    /// <summary>
    /// A null sPasta_Destino or objLocal throws inside the try and comes back as the returned
    /// error. A missing trailing separator is added, so 'C:\tmp' becomes 'C:\tmp\' on Windows.
    /// </summary>
    public static Exception Baixar(Chat_Anexo_Local objLocal, string sPasta_Destino, out string sArquivo_Baixado) {
      sArquivo_Baixado = string.Empty;

      ConexaoSqlClient objConexao       = null;
      ConexaoSqlClient objConexao_Pool  = null;
      try {
        string sPasta = sPasta_Destino.EndsWith(Path.DirectorySeparatorChar.ToString())
            ? sPasta_Destino
            : sPasta_Destino + Path.DirectorySeparatorChar;

        //Mesma conexão usada no envio.
        objConexao       = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
        objConexao_Pool  = Repositorio.Pegar_Conexao_Por_ID(objConexao, objLocal.Pool_ID.ToString());
        if(objConexao_Pool == null) {
          return new MensagemInformativa_Exception("O repositório onde este arquivo foi guardado não existe mais. Fale com o administrador do sistema.");
        }

        clsArquivo objArquivo = new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Pool);

        objArquivo.ID = objLocal.Arquivo_ID.ToString();
        if(!objArquivo.Carregar()) {
          return new MensagemInformativa_Exception("Este arquivo não foi encontrado no repositório.");
        }

        //Download grava sempre com o nome de guarda no diretório pedido.
        Exception objErro_Download = Repositorio.Download_Arquivo(objConexao_Pool, objArquivo, sPasta);
        if(objErro_Download != null) {
          return objErro_Download;
        }

        //Entregar com o nome que foi enviado, não com o nome de guarda.
        string sSaiu   = sPasta + objArquivo.Nome + objArquivo.Extensao;
        // _Nome_No_Disco cleans the sent name for this system, so 'a/b.txt' arrives as 'a_b.txt'.
        string sEntrega = sPasta + _Nome_No_Disco(objLocal.Nome);

        // The names are compared ordinally, so a difference only in case still renames. An
        // existing file with the delivered name is deleted first, because File.Move fails when the
        // target exists, unless the names differ only in case and may be the same file.
        if(!string.Equals(sSaiu, sEntrega, StringComparison.Ordinal)) {
          if(File.Exists(sEntrega) && !string.Equals(sSaiu, sEntrega, StringComparison.OrdinalIgnoreCase)) {
            File.Delete(sEntrega);
          }
          File.Move(sSaiu, sEntrega);
        }

        sArquivo_Baixado = sEntrega;
        return null;
        }
      catch(Exception ex) {
        return _Traduzir(ex);
      }
      finally {
        _Fechar(objConexao);
        _Fechar(objConexao_Pool);
      }
    }

    /// <summary>Nome de arquivo para o pool: troca por '_' o que o Windows não aceita e os
    /// caracteres de controle, e corta o excesso preservando a extensão.</summary>
    private static string _Nome_No_Pool(string sNome) {
      // Keeps only chars 32 to 255 outside the Windows reserved set. Accented Latin letters stay
      // and other scripts become '_'. For example, 'plano*v2.pdf' becomes 'plano_v2.pdf'.
      System.Text.StringBuilder objBuilder = new System.Text.StringBuilder();
      foreach(char cChar in (sNome ?? string.Empty).Trim()) {
        bool bValido = cChar >= 32 && cChar <= 255 && "\\/:*?\"<>|".IndexOf(cChar) < 0;

        objBuilder.Append(bValido ? cChar : '_');
      }

      string sSaiu = objBuilder.ToString().Trim();

      // '' becomes 'arquivo' and '.pdf' becomes 'arquivo.pdf'.
      if(sSaiu.Length == 0 || sSaiu.StartsWith(".")) {
        //Cofre ainda não tolera nome sem nada na frente da extensão.
        sSaiu = "arquivo" + sSaiu;
      }

      // Names over 200 chars keep the first 180 chars of the base plus the extension. An extension
      // over 20 chars is dropped. A 250-char name ending in '.pdf' comes out at 184.
      if(sSaiu.Length > 200) {
        string sPedaco    = Path.GetFileNameWithoutExtension(sSaiu);
        string sExtensao  = Path.GetExtension(sSaiu);

        if(sExtensao.Length > 20) {
          sExtensao = string.Empty;
        }
        sSaiu = (sPedaco.Substring(0, Math.Min(sPedaco.Length, 180))) + sExtensao;
      }
      return sSaiu;
    }

    /// <summary>Nome de volta para o disco: troca o que o sistema não aceita em nome de
    /// arquivo e mantém a extensão.</summary>
    private static string _Nome_No_Disco(string sNome) {
      // Replaces the chars invalid on the running system rather than a fixed list. It neither cuts
      // the length nor drops non-Latin letters. An empty or all-space name becomes 'arquivo'.
      string sNome_Limpo = sNome ?? string.Empty;
      foreach(char cInvalido in Path.GetInvalidFileNameChars()) {
        sNome_Limpo = sNome_Limpo.Replace(cInvalido, '_');
      }
      sNome_Limpo = sNome_Limpo.Trim();
      return sNome_Limpo.Length == 0 ? "arquivo" : sNome_Limpo;
    }

    /// <summary>
    /// Always opens its own connection and closes it in finally. The rows stay usable after the
    /// close.
    /// </summary>
    private static DataTable _Carregar(Stored_Procedure objSP) {
      ConexaoSqlClient objConexao = null;
      try {
        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
        objConexao.Carregar_Stored_Procedure(objSP);
        return objSP.Retorno_DataSet.Tables[0];
        }
      finally {
        _Fechar(objConexao);
      }
    }

    /// <summary>
    /// Null-safe, and closes only an open connection, so finally blocks can call it for connections
    /// that were never created.
    /// </summary>
    private static void _Fechar(ConexaoSqlClient objConexao) {
      if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
        objConexao.Fechar();
      }
    }

    // Erro de regra de negócio (RAISERROR 50000) vira mensagem informativa.
    private static Exception _Traduzir(Exception ex) {
      // Checks the exception and one level of InnerException only; everything else is returned as
      // received.
      SqlException objErro = ex as SqlException;
      if(objErro == null && ex != null) {
        objErro = ex.InnerException as SqlException;
      }
      if(objErro != null && objErro.Number == cntErro_Regra) {
        return new MensagemInformativa_Exception(objErro.Message);
      }
      return ex;
    }
  }
}
