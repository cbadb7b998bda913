using System;

namespace BriveVan.Negocios.Chat {
  // The chat's codes and attachment records that the transport, the administration and the
  // screens exchange (missing from every part: written from their callers). The codes are the int
  // and tinyint columns the procedures return (chcv_tipo, chus_status, Presenca, chev_tipo).

  /// <summary>Kind of conversation (chcv_tipo).</summary>
  public enum Chat_Tipo_Conversa {
    /// <summary>Between two users.</summary>
    Conversa = 1,
    Grupo    = 2,
    /// <summary>The system's notices to the user.</summary>
    Sistema  = 3,
    /// <summary>The screens' other names for the conversation between two users.</summary>
    Individual = Conversa,
    Privada    = Conversa
  }

  /// <summary>The status a user chooses (chus_status, TinyInt).</summary>
  public enum Chat_Status {
    Disponivel = 0,
    Ausente    = 1,
    Ocupado    = 2,
    /// <summary>Online, but seen by the others as offline.</summary>
    Invisivel  = 3
  }

  /// <summary>How the others see a user: the chosen status, or offline.</summary>
  public enum Chat_Presenca {
    Disponivel = 0,
    Ausente    = 1,
    Ocupado    = 2,
    Offline    = 3
  }

  /// <summary>Kind of event the signal returns (chev_tipo); the screens reload by conversation.</summary>
  public enum Chat_Tipo_Evento {
  }

  /// <summary>Where uploads go: the repository pool, its unit, the extensions allowed and the size limit.</summary>
  public sealed class Chat_Anexo_Configuracao {
    public Guid   Pool_ID        { get; set; }
    public int    Unidade        { get; set; }
    public string Extensoes      { get; set; } = string.Empty;
    public int    Tamanho_Max_MB { get; set; }
  }

  /// <summary>A file sent with a message: where it was stored and, for a picture, its size and thumbnail.</summary>
  public sealed class Chat_Anexo_Envio {
    public Guid   Pool_ID    { get; set; }
    public Guid   Arquivo_ID { get; set; }
    public string Nome       { get; set; } = string.Empty;
    public long   Tamanho    { get; set; }
    public bool   Imagem     { get; set; }
    public int?   Largura    { get; set; }
    public int?   Altura     { get; set; }
    public byte[] Miniatura  { get; set; }
  }

  /// <summary>The file of a message as the conversation shows it.</summary>
  public sealed class Chat_Anexo {
    public int    ID        { get; set; }
    public string Nome      { get; set; } = string.Empty;
    public long   Tamanho   { get; set; }
    public bool   Imagem    { get; set; }
    public int?   Largura   { get; set; }
    public int?   Altura    { get; set; }
    public byte[] Miniatura { get; set; }
  }

  /// <summary>Where the file of a message is stored, to download it.</summary>
  public sealed class Chat_Anexo_Local {
    public Guid   Pool_ID    { get; set; }
    public Guid   Arquivo_ID { get; set; }
    public string Nome       { get; set; } = string.Empty;
    public long   Tamanho    { get; set; }
  }
}
