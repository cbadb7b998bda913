using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace CALTARIX.Bancario.BB.Std.API
{
    /// <summary>
    /// Serialização/desserialização JSON simples, sem dependências externas.
    /// </summary>
    internal static class Json
    {
        /// <summary>
        /// Lê um texto JSON e desserializa na classe indicada. Retorna nulo se o texto estiver em branco.
        /// </summary>
        public static T Ler<T>(string sTexto) where T : class
        {
            // A blank body gives null instead of an exception. Malformed JSON still throws from
            // ReadObject.
            if (string.IsNullOrWhiteSpace(sTexto)) return default;
            DataContractJsonSerializer objSerializador = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream objStream = new MemoryStream(Encoding.UTF8.GetBytes(sTexto)))
            {
                return (T)objSerializador.ReadObject(objStream);
            }
        }

        /// <summary>
        /// Serializa um objeto no corpo JSON da requisição.
        /// </summary>
        public static string Escrever<T>(T objValor)
        {
            // A new serializer is created per call. The result is the UTF-8 text of what
            // WriteObject wrote.
            DataContractJsonSerializer objSerializador = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream objStream = new MemoryStream())
            {
                objSerializador.WriteObject(objStream, objValor);
                return Encoding.UTF8.GetString(objStream.ToArray());
            }
        }
    }
}
