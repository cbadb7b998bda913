/*
 * Holds one signer as a flat set of auto-properties with no logic. It covers identity and contact
 * data, signing options such as certificate, photo, upload and in-person signing, the email
 * delivery state, and the details recorded at signing. Every date is kept as a string, so nothing
 * here parses or checks its format. Several status values are ints or strings rather than bools,
 * and they are stored exactly as assigned.
 */
namespace CALTARIX.D4Sign
{
    public class clsSignatario
    {
        public string ID { get; set; }
        public string Nome { get; set; }
        public string Documento { get; set; }
        public string Email { get; set; }
        public string Numero_SMS { get; set; }
        public string Numero_Whats { get; set; }
        public string Data_Nascimento { get; set; }
        public string Data_Cadastro { get; set; }

        /// <summary>
        /// Signing action code as the service numbers it.
        /// </summary>
        public int Acao_Assinatura { get; set; }
        public bool Nacionalidade { get; set; }
        public bool Certificado_ICP_Brasil { get; set; }
        /// <summary>
        /// 2 for a CPF certificate, 3 for a CNPJ one.
        /// </summary>
        public int Certificado_Tipo { get; set; }
        public string Certificado_Documento { get; set; }
        public bool Assinatura_Presencial { get; set; }
        public string Assinatura_Presencial_Link { get; set; }
        public string Autenticacao { get; set; }
        public bool Documento_Foto { get; set; }
        public bool Documento_Foto_Selfie { get; set; }
        public bool Upload_Permissao { get; set; }
        public string Upload_Observacao { get; set; }
        public string Token { get; set; }

        /// <summary>
        /// Email delivery fields. Email_Enviado is an int rather than a bool, and the status and
        /// message are free text that is stored as given.
        /// </summary>
        public bool Email_Ignorar { get; set; }
        public int Email_Posicao_Assinatura { get; set; }
        public int Email_Enviado { get; set; }
        public string Email_Status_Envio { get; set; }
        public string Email_Mensagem_Envio { get; set; }

        /// <summary>
        /// Signing record fields. Documento_Assinado is an int, and both signing dates are strings
        /// in whatever format they were set.
        /// </summary>
        public int Documento_Assinado { get; set; }
        public string IP { get; set; }
        public string IP_Reverso { get; set; }
        public string Geolocalizacao { get; set; }
        public string Agente_Usuario { get; set; }
        public string Data_Assinatura { get; set; }
        public string Data_Assinatura_Atom { get; set; }
        public string Situacao { get; set; }
    }
}
