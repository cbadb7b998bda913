using System.Collections.Generic;
using Newtonsoft.Json;

namespace BriveVan.Componentes.CALTARIXEmail_Maildocker
{
    /// <summary>
    /// Corpo da requisição de envio no formato do provedor Maildocker.
    /// </summary>
    public class EmailEnvioRequest
    {
        /// <summary>
        /// The JsonProperty names are the provider's field names and must stay as they are. The C#
        /// property names can change freely.
        /// </summary>
        [JsonProperty("from")]
        public EmailContato From { get; set; }

        [JsonProperty("subject")]
        public string Subject { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("html")]
        public string Html { get; set; }

        [JsonProperty("to")]
        public List<EmailContato> To { get; set; }

        /// <summary>
        /// Attachments is omitted from the JSON when null. The other fields are written even when
        /// null.
        /// </summary>
        [JsonProperty("attachments", NullValueHandling = NullValueHandling.Ignore)]
        public List<EmailAnexo> Attachments { get; set; }
    }

    /// <summary>
    /// Remetente ou destinatário no formato do provedor Maildocker.
    /// </summary>
    public class EmailContato
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }
    }
}
