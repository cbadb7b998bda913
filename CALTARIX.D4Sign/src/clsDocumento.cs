/*
 * Carries one document's data to and from the signing service: its identity and vault, its status,
 * the paging totals of a list query, upload content and send options, and its attachments.
 */
using System.Collections.Generic;

namespace CALTARIX.D4Sign
{
    public class clsDocumento
    {
        public string ID { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// Short file type (PDF, DOC...) read from the service, or the MIME type sent on upload.
        /// </summary>
        public string Tipo { get; set; }
        public string Tamanho { get; set; }
        public string Num_Paginas { get; set; }
        public string Cofre_ID { get; set; }
        public string Cofre_Nome { get; set; }
        public string Status_ID { get; set; }
        public string Status_Nome { get; set; }
        public string Status_Obs { get; set; }
        public string Usuario_Cancelamento { get; set; }

        /// <summary>
        /// Paging figures of the list the document came from, kept as strings like the other
        /// numeric values.
        /// </summary>
        public string Total_Documentos { get; set; }
        public string Total_Documentos_Pagina { get; set; }
        public string Pagina_Atual { get; set; }
        public string Total_Paginas { get; set; }

        /// <summary>
        /// Upload content: the file name, its Base64 data and a Url.
        /// </summary>
        public string Nome_Arquivo { get; set; }
        public string Base64 { get; set; }
        public string Url { get; set; }

        /// <summary>
        /// Send options, read together with the sending user's id and the note that goes with the
        /// send.
        /// </summary>
        public bool Email_Ignorar { get; set; }
        public bool Workflow { get; set; }
        public string Observacao_Envio { get; set; }
        public string Usuario_Envio_ID { get; set; }
        public string Situacao { get; set; }

        /// <summary>
        /// Starts as an empty list, so attachments can be added without a null check.
        /// </summary>
        public List<clsDocumentoAnexos> Documentos_Anexos { get; set; } = new List<clsDocumentoAnexos>();
    }
}
