/*
 * Holds the data of one HTTP call to the BB API: method, URL, scopes, status, duration, bodies
 * sent and received, and error details. Momento defaults to the local time at creation, and each
 * string field starts empty rather than null.
 */
using System;

namespace CALTARIX.Bancario.BB.Std.API
{
    /// <summary>
    /// Dados de uma chamada HTTP para a API do BB.
    /// </summary>
    public class clsRegistro_Chamada
    {
        public DateTime Momento { get; set; } = DateTime.Now;
        public string Metodo { get; set; } = string.Empty;
        public string Url { get; set; } = string.Empty;
        public string Escopos { get; set; } = string.Empty;
        public int Status_HTTP { get; set; }
        public long Duracao_ms { get; set; }
        public string Corpo_Enviado { get; set; } = string.Empty;
        public string Corpo_Recebido { get; set; } = string.Empty;
        public string Mensagem_Erro { get; set; } = string.Empty;
        public string Ocorrencia { get; set; } = string.Empty;
        public string Falha { get; set; } = string.Empty;
    }
}
