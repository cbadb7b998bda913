using System.Security.Cryptography.X509Certificates;

namespace CALTARIX.Bancario.BB.Std.API
{
    /// <summary>
    /// Credencial de uma aplicação nas APIs do BB: ambiente, identificação OAuth, chave do aplicativo e certificado da empresa.
    /// </summary>
    public class clsCredencial
    {
        public eAmbiente Ambiente { get; set; } = eAmbiente.Homologacao;
        public string Client_ID { get; set; } = string.Empty;
        public string Client_Secret { get; set; } = string.Empty;
        /// <summary>
        /// Chave do aplicativo (gw-dev-app-key em homologação, gw-app-key em produção).
        /// </summary>
        public string App_Key { get; set; } = string.Empty;
        /// <summary>
        /// Certificado apresentado na conexão (mTLS). Quem monta a credencial é dono dele e o descarta.
        /// </summary>
        public X509Certificate2 Certificado { get; set; }
    }
}
