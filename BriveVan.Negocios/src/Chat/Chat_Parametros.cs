using System;

namespace BriveVan.Negocios.Chat {
  /// <summary>Parâmetros do Chat lidos na abertura, configuráveis por empresa.
  /// </summary>
  public sealed class Chat_Parametros {
    /// <summary>Segundos entre consultas com a janela ativa.
    /// </summary>
    public int     Intervalo_Ativo_Segundos    { get; set; } = 3;

    /// <summary>Segundos entre consultas com a janela inativa (foco fora da janela).</summary>
    public int     Intervalo_Ocioso_Segundos   { get; set; } = 15;

    /// <summary>Segundos a esperar pela próxima atualização de presença.</summary>
    public int     Intervalo_Presenca_Segundos { get; set; } = 60;

    /// <summary>Há quanto tempo o último sinal de presença conta como "online".</summary>
    public int     Online_Segundos             { get; set; } = 180;

    /// <summary>Minutos em que uma mensagem enviada ainda pode ser editada ou apagada.
    /// </summary>
    public int     Edicao_Minutos              { get; set; } = 15;

    public int     Texto_Limite                { get; set; } = 4000;

    /// <summary>
    /// Starts false, so a new instance means chat off until the loaded value sets it.
    /// </summary>
    public bool    Ativo                       { get; set; }

    /// <summary>Hora do banco, para o cliente calcular o "há quanto tempo" de cada mensagem
    /// contra o mesmo relógio que gravou.</summary>
    public DateTime Agora { get; set; }
    /// <summary>
    /// Without loading, the intervals fall back to 3 s active, 15 s idle and 60 s presence. A
    /// signal counts as online for 180 s, which is three presence intervals.
    /// </summary>
    public Chat_Parametros() { }
  }
}
