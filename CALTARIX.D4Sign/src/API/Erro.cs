using System;
using Newtonsoft.Json;

namespace CALTARIX.D4Sign.API
{
    /// <summary>
    /// Turns a failed reply into the Exception that the API calls return.
    /// </summary>
    public static class Erro
    {
        /// <summary>
        /// The service answers an error as {"message": "..."}: that text becomes the Exception.
        /// Any other body gives back the parse error, or the body itself when there was none.
        /// </summary>
        public static Exception Tratar_Erro(string sConteudo, Exception ex)
        {
            try
            {
                Erro_Mensagem erro = JsonConvert.DeserializeObject<Erro_Mensagem>(sConteudo ?? string.Empty);
                if (!string.IsNullOrWhiteSpace(erro?.message))
                    return new Exception(erro.message, ex);
            }
            catch (JsonException) { }

            return ex ?? new Exception(string.IsNullOrWhiteSpace(sConteudo) ? "Sem resposta do serviço" : sConteudo);
        }
    }

    public class Erro_Mensagem
    {
        public string message { get; set; }
    }
}
