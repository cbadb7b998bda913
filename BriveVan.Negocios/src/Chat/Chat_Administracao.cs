/*
 * Reads chat users, conversations and messages for the administrator screen, records an
 * administrator's read of a conversation as a security event, and blocks or unblocks a user. The
 * list methods run a stored procedure through _Carregar and map each row of its first result table
 * into the sealed classes at the end of the file. The two write methods run their work and its
 * security event inside one transaction. Every public method takes an optional connection: when
 * none is given it opens its own from the logon connection string and closes it in finally, and a
 * connection passed in is left open. Exceptions are not thrown but returned, with null meaning
 * success, after _Traduzir turns SQL error 50000 into MensagemInformativa_Exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using Microsoft.Data.SqlClient;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;

namespace BriveVan.Negocios.Chat {
  /// <summary>
  /// Monitoramento do Chat para o administrador do sistema: consulta de usuários,
  /// conversas e mensagens, registro de leitura e bloqueio de usuários.
  /// </summary>
  public static class Chat_Administracao {
    public const string cntDRTV_CHAT_ADMINISTRAR = "DRTV_CHAT_ADMINISTRAR";

    /// <summary>
    /// _Traduzir compares against this RAISERROR number to tell a business-rule message from other
    /// SQL errors.
    /// </summary>
    private const int  cntErro_Regra  = 50000;
    /// <summary>
    /// Sent as the source of every security event logged here.
    /// </summary>
    private const string cntFonte = "Chat_Administracao";

    /// <summary>
    /// The list is created before the try, so the out value is never null; if a row fails to
    /// convert, the rows already added stay in it. Convert.ToString turns DBNull into an empty
    /// string, so null text columns come back empty, while Inativo and Bloqueado must not be null
    /// because Convert.ToBoolean throws on DBNull.
    /// </summary>
    public static Exception Listar_Usuarios(bool bInativos, out List<Chat_Admin_Usuario> lstUsuarios, ConexaoSqlClient objConexao = null) {
      lstUsuarios = new List<Chat_Admin_Usuario>();
      try {
        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Chat_Admin_Usuarios_Listar");

        objSP.Adicionar_Parametro("@Inativos", SqlDbType.Bit, bInativos);

        DataTable dt = _Carregar(objSP, objConexao);
        foreach (DataRow dr in dt.Rows) {
          lstUsuarios.Add(new Chat_Admin_Usuario {
            Usuario_ID       = Convert.ToString(dr["cuse_pkey"]).Trim(),
            Nome             = Convert.ToString(dr["cuse_desc"]).Trim(),
            Inativo          = Convert.ToBoolean(dr["Inativo"]),
            Bloqueado        = Convert.ToBoolean(dr["Bloqueado"]),
            Bloqueio_Data    = _Data(dr["chus_bloqueio_data"]),
            Bloqueio_Por     = Convert.ToString(dr["Bloqueio_Por"]).Trim(),
            Bloqueio_Motivo  = Convert.ToString(dr["chus_bloqueio_motivo"]).Trim(),
            Ultimo_Sinal     = _Data(dr["chus_ultimo_sinal"]),
            Conversas        = Convert.ToInt32(dr["Conversas"])
          });
        }
        return null;
        }
      catch(Exception ex) {
       // A failure in _Carregar or in any row conversion ends up here.
       return _Traduzir(ex);
       }
     }

    /// <summary>
    /// Tipo is a plain cast from the stored int, so any value outside Chat_Tipo_Conversa is kept as
    /// a number rather than rejected.
    /// </summary>
    public static Exception Listar_Conversas(string sUsuario_ID, out List<Chat_Admin_Conversa> lstConversas, ConexaoSqlClient objConexao = null) {
      lstConversas = new List<Chat_Admin_Conversa>();
      try {
        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Chat_Admin_Conversas_Listar");

        objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID);

        DataTable dt = _Carregar(objSP, objConexao);
        foreach(DataRow dr in dt.Rows) {
          lstConversas.Add(new Chat_Admin_Conversa {
            ID               = Convert.ToInt32(dr["chcv_id"]),
            Tipo             = (Chat_Tipo_Conversa)Convert.ToInt32(dr["chcv_tipo"]),
            Nome_Grupo       = Convert.ToString(dr["chcv_nome"]).Trim(),
            Outro_Usuario_ID = Convert.ToString(dr["Outro_cuse_pkey"]).Trim(),
            Outro_Usuario_Nome = Convert.ToString(dr["Outro_Nome"]).Trim(),
            Saiu             = Convert.ToBoolean(dr["Saiu"]),
            Participantes    = Convert.ToString(dr["Participantes"]).Trim(),
            Mensagens        = Convert.ToInt32(dr["Mensagens"]),
            Ultima_Data      = _Data(dr["chcv_ultima_data"])
            });
         }

      return null;
      }
      catch(Exception ex) {
        return _Traduzir(ex);
      }
    }

    /// <summary>
    /// A null lAntes_ID is sent as DBNull instead of leaving the parameter out, and iQtde is passed
    /// through unchanged.
    /// </summary>
    public static Exception Listar_Mensagens(int iConversa_ID, long? lAntes_ID, int iQtde, out List<Chat_Admin_Mensagem> lstMensagens, ConexaoSqlClient objConexao = null) {
      lstMensagens = new List<Chat_Admin_Mensagem>();
      try {
        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Chat_Admin_Mensagens_Listar");

        objSP.Adicionar_Parametro("@chcv_id",         SqlDbType.Int,    iConversa_ID);
        // The cast to object lets both branches of the conditional share one type, since long and
        // DBNull have none in common.
        objSP.Adicionar_Parametro("@Antes_chms_id",   SqlDbType.BigInt, lAntes_ID.HasValue ? (object)lAntes_ID.Value : DBNull.Value);
        objSP.Adicionar_Parametro("@Qtde",            SqlDbType.Int,    iQtde);

        // A coluna de arquivo pode não existir (repositório desabilitado).
        DataTable dt = _Carregar(objSP, objConexao);
        // Texto and Texto_Original are not trimmed, so the message keeps its own spacing. Without
        // the Anexo columns, Arquivo is empty and Arquivo_Tamanho is 0, which makes Tem_Arquivo
        // false. A null Anexo_Tamanho also gives 0.
        foreach(DataRow dr in dt.Rows) {
          lstMensagens.Add(new Chat_Admin_Mensagem {
            ID              = Convert.ToInt64(dr["chms_id"]),
            Remetente_ID    = Convert.ToString(dr["chms_cuse_fkey"]).Trim(),
            Remetente_Nome  = Convert.ToString(dr["Remetente_Nome"]).Trim(),
            Tipo            = Convert.ToInt32(dr["chms_tipo"]),
            Texto           = Convert.ToString(dr["chms_texto"]),
            Texto_Original  = Convert.ToString(dr["chms_texto_original"]),
            Data            = Convert.ToDateTime(dr["chms_data"]),
            Data_Edicao     = _Data(dr["chms_data_edicao"]),
            Data_Exclusao   = _Data(dr["chms_data_exclusao"]),
            Arquivo         = dt.Columns.Contains("Anexo_Nome")     ? Convert.ToString(dr["Anexo_Nome"])                    : string.Empty,
            Arquivo_Tamanho = dt.Columns.Contains("Anexo_Tamanho") && dr["Anexo_Tamanho"] != DBNull.Value
                                ? Convert.ToInt64(dr["Anexo_Tamanho"])
                                : 0
            });
         }
        //Do mais antigo para o mais novo.
        lstMensagens.Reverse();

      return null;
      }
      catch(Exception ex) {
        return _Traduzir(ex);
      }
    }

    /// <summary>Registra, como evento de segurança, que o administrador leu a conversa.</summary>
    public static Exception Registrar_Leitura(int iConversa_ID, string sDocumento, string sUsuario_Consultado, string sParticipantes, ConexaoSqlClient objConexao = null) {
      // PrecisouAbrir marks a connection this method opened, so only that one is closed. Transacao
      // is true only between begin and commit, so the catch rolls back only a transaction that is
      // still open.
      bool
        PrecisouAbrir = false,
        Transacao     = false;
      try {
        if(objConexao == null) {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          PrecisouAbrir = true;
        }

        objConexao.Transacao_Begin();
        Transacao = true;

        // The event goes through the same connection, so it is written inside the transaction
        // begun above. A null sDocumento becomes empty, and the conversation ID, as text, is the
        // event key.
        GlobalUtil.Seguranca.Registrar_Evento(
            objConexao
            , eEventos.Chat_Conversa_Lida_Administrador
            , cntFonte
            , sDocumento ?? string.Empty
            , iConversa_ID.ToString()
            , $"Conversa lida pelo administrador na consulta de {sUsuario_Consultado}. Participantes: {sParticipantes}"
            , null
            , new KeyValuePair<string, string>("Usuario_Consultado", sUsuario_Consultado ?? string.Empty)
            , new KeyValuePair<string, string>("Participantes",      sParticipantes      ?? string.Empty));

        objConexao.Transacao_Commit();
        // Cleared right after the commit, so nothing later can roll back work that is already
        // committed.
        Transacao = false;

        return null;
        }
      catch(Exception ex) {
        // Rollback is tried only while the connection is still open.
        if(Transacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
          objConexao.Transacao_Rollback();
        }
        return _Traduzir(ex);
      }
      finally {
        if(PrecisouAbrir && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
          objConexao.Fechar();
        }
      }
    }

    /// <summary>
    /// A null or blank sMotivo is sent as NULL, any other value trimmed. The administrator recorded
    /// is the logged-on user. The block change and its event share one transaction: a failure in
    /// either, including a result with no row (Rows[0] throws), reaches the catch and rolls both
    /// back.
    /// </summary>
    public static Exception Alterar_Bloqueio(string sUsuario_ID, bool bBloquear, string sMotivo, ConexaoSqlClient objConexao = null) {
      bool
        PrecisouAbrir   = false,
        Transacao       = false;
      try {
        if(objConexao == null) {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          PrecisouAbrir = true;
        }

        objConexao.Transacao_Begin();
        Transacao = true;

        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Chat_Admin_Bloqueio_Alterar");

        objSP.Adicionar_Parametro("@cuse_fkey",         SqlDbType.Char,  sUsuario_ID);
        objSP.Adicionar_Parametro("@Bloquear",          SqlDbType.Bit,   bBloquear);
        objSP.Adicionar_Parametro("@Motivo",            SqlDbType.NVarChar, string.IsNullOrWhiteSpace(sMotivo) ? DBNull.Value : (object)sMotivo.Trim());
        objSP.Adicionar_Parametro("@Admin_cuse_fkey",   SqlDbType.Char,  GlobalUtil.Logon.Usuario_Logado.ID);

        objConexao.Carregar_Stored_Procedure(objSP);

        // A procedure devolve o nome do usuário e o motivo do bloqueio anterior,
        // que no desbloqueio já não está mais gravado.
        DataRow dr          = objSP.Retorno_DataSet.Tables[0].Rows[0];
        string  sUsuario_Nome = Convert.ToString(dr["cuse_desc"]).Trim();
        // When blocking, the event shows the typed motive. When unblocking, any sMotivo is
        // ignored: unblocking with "x" still logs Motivo_Anterior as returned by the procedure.
        string  sMotivo_Real  = bBloquear
                        ? (sMotivo ?? string.Empty).Trim()
                        : Convert.ToString(dr["Motivo_Anterior"]).Trim();

        // Event type and message both follow bBloquear. The user's name is passed as the document
        // and the user ID as the key.
        GlobalUtil.Seguranca.Registrar_Evento(
          objConexao
          , bBloquear ? eEventos.Chat_Usuario_Bloqueado : eEventos.Chat_Usuario_Desbloqueado
          , cntFonte
          , sUsuario_Nome
          , sUsuario_ID
          , bBloquear
              ? $"{sUsuario_Nome} bloqueado no Chat. Motivo: {sMotivo_Real}"
              : $"{sUsuario_Nome} desbloqueado no Chat. Motivo do bloqueio que caiu: {sMotivo_Real}"
          , null
          , new KeyValuePair<string, string>("Usuario", sUsuario_Nome)
          , new KeyValuePair<string, string>("Motivo",  sMotivo_Real)
        );

        objConexao.Transacao_Commit();
        Transacao = false;

        return null;
        }
      catch(Exception ex) {
        if(Transacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
          objConexao.Transacao_Rollback();
        }
        return _Traduzir(ex);
      }
      finally {
        if(PrecisouAbrir && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
          objConexao.Fechar();
        }
      }
    }

    /// <summary>
    /// DBNull becomes null. Any other value goes to Convert.ToDateTime, which throws if it is not a
    /// date.
    /// </summary>
    private static DateTime? _Data(object objValor) {
      return (objValor == DBNull.Value) ? (DateTime?)null : Convert.ToDateTime(objValor);
    }

    /// <summary>
    /// Returns only the first table, so the procedure must produce a result set. The finally closes
    /// only a connection created here, so the caller's stays open.
    /// </summary>
    private static DataTable _Carregar(Stored_Procedure objSP, ConexaoSqlClient objConexao) {
      bool PrecisouAbrir = false;
      try {
          if(objConexao == null) {
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            PrecisouAbrir = true;
          }
        objConexao.Carregar_Stored_Procedure(objSP);
        return objSP.Retorno_DataSet.Tables[0];
      }
      finally {
        if(PrecisouAbrir && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
          objConexao.Fechar();
        }
      }
    }

    /// <summary>Mensagem de regra de negócio chega por RAISERROR 50000. Aqui vira exceção
    /// com a mesma mensagem, para que quem usa não precise conhecer o número.</summary>
    private static Exception _Traduzir(Exception ex) {
      // Looks only at the exception and its direct InnerException. For example, a SqlException
      // numbered 50000 becomes MensagemInformativa_Exception with the same text, while any other
      // number comes back unchanged.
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

  /// <summary>Linha da tela de usuários do ADM.</summary>
  public sealed class Chat_Admin_Usuario {
    /// <summary>
    /// The string defaults keep properties non-null for objects built outside Listar_Usuarios.
    /// </summary>
    public string   Usuario_ID        { get; set; } = string.Empty;
    public string   Nome              { get; set; } = string.Empty;
    public bool     Inativo           { get; set; }
    public bool     Bloqueado         { get; set; }
    public DateTime? Bloqueio_Data    { get; set; }
    public string   Bloqueio_Por      { get; set; } = string.Empty;
    public string   Bloqueio_Motivo   { get; set; } = string.Empty;
    public DateTime? Ultimo_Sinal     { get; set; }
    public int      Conversas         { get; set; }

    public string Situacao {
      get; set;
      } = string.Empty; // Preenchido pelo chamador, que conhece o rótulo de cada uma.
  public Chat_Admin_Usuario() {}
  }

  /// <summary>
  /// Filled by Listar_Conversas. Descricao is not set there and stays empty until the caller fills
  /// it.
  /// </summary>
  public sealed class Chat_Admin_Conversa {
    public int       ID               { get; set; }
    public Chat_Tipo_Conversa Tipo    { get; set; }
    public string    Nome_Grupo       { get; set; } = string.Empty;
    public string    Outro_Usuario_ID { get; set; } = string.Empty;
    public string    Outro_Usuario_Nome { get; set; } = string.Empty;
    public bool      Saiu             { get; set; }
    public string    Participantes    { get; set; } = string.Empty;
    public int       Mensagens        { get; set; } 
    public DateTime? Ultima_Data      { get; set; }

    public string Descricao {
      get; set;
      } = string.Empty;
    public Chat_Admin_Conversa() {}
  }

  public sealed class Chat_Admin_Mensagem {
    public long      ID                 { get; set; }
    public string    Remetente_ID       { get; set; } = string.Empty;
    public string    Remetente_Nome     { get; set; } = string.Empty;
    public int       Tipo               { get; set; }
    public string    Texto              { get; set; } = string.Empty;
    public string    Texto_Original     { get; set; } = string.Empty;
    public DateTime  Data               { get; set; }
    public DateTime? Data_Edicao        { get; set; }
    public DateTime? Data_Exclusao      { get; set; }
    public string    Arquivo            { get; set; } = string.Empty;
    /// <summary>
    /// 0 both when the attachment column is absent and when its value is null.
    /// </summary>
    public long      Arquivo_Tamanho    { get; set; }
    /// <summary>
    /// True only when Arquivo is non-empty, so it is false for every message read while the
    /// attachment columns are absent.
    /// </summary>
    public bool      Tem_Arquivo        { get { return !string.IsNullOrEmpty(Arquivo); } }

    /// <summary>Jeito que aparece dentro da conversa (apagada, editada etc.).</summary>
    public string Exibicao {
      get; set;
      } = string.Empty;
    /// <summary>
    /// Like Exibicao, not set by Listar_Mensagens. It stays empty until the caller fills it.
    /// </summary>
    public string Situacao {
      get; set;
      } = string.Empty;
  public Chat_Admin_Mensagem() {}
  }
}
