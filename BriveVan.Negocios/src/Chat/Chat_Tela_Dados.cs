using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Chat {
  /// <summary>
  /// Interface entre o cliente e o componente de Chat. Tipos próprios, sem nada
  /// de DataTable nem de consulta: quem hospedar o componente troca a forma de
  /// guardar os dados sem precisar saber o que o Chat faz por dentro.
  /// </summary>
  public sealed class Chat_Evento {
    /// <summary>
    /// Mensagem_ID is nullable, so an event need not point at a message.
    /// </summary>
    public long             ID          { get; set; }
    public Chat_Tipo_Evento Tipo        { get; set; }
    public int              Conversa_ID { get; set; }
    public long?            Mensagem_ID { get; set; }
    public Chat_Evento() { }
  }

  /// <summary>Uma conversa como aparece no lado esquerdo.</summary>
  public sealed class Chat_Conversa_Resumo {
    /// <summary>
    /// Every string member starts as string.Empty, so screens bind without null checks. Ultima_Data
    /// is not nullable and stays DateTime.MinValue until set.
    /// </summary>
    public int    ID                   { get; set; }
    public Chat_Tipo_Conversa Tipo     { get; set; }
    public string Nome_Grupo           { get; set; } = string.Empty;
    public string Outro_Usuario_ID     { get; set; } = string.Empty;
    public string Outro_Usuario_Nome   { get; set; } = string.Empty;
    public long   Ultima_Mensagem_ID   { get; set; }
    public DateTime Ultima_Data        { get; set; }
    public string Ultima_Remetente_ID  { get; set; } = string.Empty;
    public string Ultima_Remetente_Nome { get; set; } = string.Empty;
    public int    Ultima_Tipo          { get; set; } = 1;
    /// <summary>Prévia já pronta para exibir.</summary>
    public string Ultima_Previa        { get; set; } = string.Empty;

    /// <summary>Nome do anexo da última mensagem.</summary>
    public string Ultima_Anexo_Nome    { get; set; } = string.Empty;

    public bool   Ultima_Apagada       { get; set; }

    /// <summary>Última mensagem é anexo de imagem.</summary>
    public bool   Ultima_Anexo_Imagem  { get; set; }
    public int    Nao_Lidas            { get; set; }
    public int    Mencoes_Nao_Lidas    { get; set; }
    public bool   Fixada               { get; set; }
    public bool   Silenciada           { get; set; }
  public Chat_Conversa_Resumo() { }
  }

  /// <summary>Alguém que pode entrar em uma conversa nova.</summary>
  public sealed class Chat_Contato {
    public string        Usuario_ID { get; set; } = string.Empty;
    public string        Nome       { get; set; } = string.Empty;
    public Chat_Presenca Presenca   { get; set; }
    public string        Frase      { get; set; } = string.Empty;

    /// <summary>Conversa direta já existente com o contato; null quando ainda não existe.</summary>
    public int?          Conversa_ID { get; set; }
  public Chat_Contato() { }
  }

  /// <summary>Uma mensagem como o cliente a enxerga.</summary>
  public sealed class Chat_Mensagem {
    public long      ID               { get; set; }
    public string    Remetente_ID     { get; set; } = string.Empty;
    public string    Remetente_Nome   { get; set; } = string.Empty;
    public int       Tipo             { get; set; }
    public string    Texto            { get; set; } = string.Empty;
    public DateTime  Data             { get; set; }
    public DateTime? Data_Edicao      { get; set; }
    public bool      Apagada          { get; set; }

    public bool      Mencionado       { get; set; }

    /// <summary>
    /// The Resposta_ strings default to empty, so a message whose fields are left unset shows
    /// nothing instead of null.
    /// </summary>
    public long?     Resposta_ID      { get; set; }
    public string    Resposta_Nome    { get; set; } = string.Empty;
    public string    Resposta_Previa  { get; set; } = string.Empty;
    public bool      Resposta_Apagada { get; set; }

    /// <summary>Arquivo desta mensagem; null quando não traz nenhum.</summary>
    public Chat_Anexo Anexo             { get; set; }

    public string    Reacoes            { get; set; } = string.Empty;
    /// <summary>
    /// Starts as an empty list, so code can add to it or enumerate it without a null check.
    /// </summary>
    public List<string> Reacoes_Minhas  { get; set; } = new List<string>();

    /// <summary>A mensagem respondida carregava anexo de imagem.</summary>
    public bool      Resposta_Anexo_Imagem { get; set; }

    /// <summary>Nome do arquivo que a mensagem respondida carregava.
    /// string.Empty quando ela não tinha anexo.</summary>
    public string    Resposta_Anexo_Nome   { get; set; } = string.Empty;
  public Chat_Mensagem() { }
  }

  /// <summary>Participante de uma conversa.</summary>
  public sealed class Chat_Participante {
    public string        Usuario_ID        { get; set; } = string.Empty;
    public string        Nome              { get; set; } = string.Empty;
    public bool          Dono              { get; set; }
    public Chat_Presenca Presenca          { get; set; }
    public long          Ultima_Lida_ID    { get; set; }

    public bool          Bloqueado         { get; set; }
  public Chat_Participante() { }
  }

  /// <summary>Uma mensagem encontrada pela pesquisa do histórico.</summary>
  public sealed class Chat_Mensagem_Encontrada {
    public long     Mensagem_ID       { get; set; }
    public int      Conversa_ID       { get; set; }
    public Chat_Tipo_Conversa Tipo    { get; set; }
    public string   Nome_Grupo        { get; set; } = string.Empty;
    public string   Outro_Usuario_ID  { get; set; } = string.Empty;
    public string   Outro_Usuario_Nome { get; set; } = string.Empty;
    public DateTime Data              { get; set; }
    public string   Remetente_ID      { get; set; } = string.Empty;
    public string   Remetente_Nome    { get; set; } = string.Empty;
    public string   Texto             { get; set; } = string.Empty;
  public Chat_Mensagem_Encontrada() { }
  }

  /// <summary>Resultado mínimo do envio.</summary>
  public sealed class Chat_Mensagem_Enviada {
    public long     ID   { get; set; }
    public DateTime Data { get; set; }
  public Chat_Mensagem_Enviada() { }
  }
}
