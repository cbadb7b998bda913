/*
 * Builds and caches a SOAP client for the catalog web service, and every subclass reaches the
 * service through the protected vtexService property. The first read of that property calls
 * getVtexService with a fixed endpoint and credential pair and stores the result in
 * m_objVtexService. Later reads on the same instance reuse that client.
 */
using System;

namespace BriveVan._Especifico.FENVETOR.Vtex.SOAP
{
    public class AcessoWebService
    {
        /// <summary>
        /// Stays null until vtexService is first read, and each instance holds its own client.
        /// </summary>
        private Vtex_Service.ServiceClient m_objVtexService;

        protected Vtex_Service.ServiceClient vtexService
        {
            get
            {
                if (m_objVtexService == null)
                {
                    string strPassword = "<VTEX_APP_TOKEN>";
                    string strUser = "<VTEX_APP_KEY>";
                    m_objVtexService = getVtexService("https://catalog-webservice.example/service.svc", strUser, strPassword);
                }
                return m_objVtexService;
            }
        }

        private Vtex_Service.ServiceClient getVtexService(string strWebService, string strUser, string strPassword)
        {
            bool autorizacao;

            // Authentication is turned on only when both user and password contain a
            // non-whitespace character. If either is null, empty or blank, the binding keeps its
            // default security and no credentials are attached.
            autorizacao = !(string.IsNullOrWhiteSpace(strUser) || string.IsNullOrWhiteSpace(strPassword));

            // Criando o Binding
            System.ServiceModel.BasicHttpBinding basicBinding = new System.ServiceModel.BasicHttpBinding();
            // Estipulando tamanho máximo de caracteres para envio do pacote
            int maxMB = 2000000;
            basicBinding.ReaderQuotas.MaxDepth = maxMB;
            basicBinding.ReaderQuotas.MaxArrayLength = maxMB;
            basicBinding.ReaderQuotas.MaxBytesPerRead = maxMB;
            basicBinding.ReaderQuotas.MaxNameTableCharCount = maxMB;
            basicBinding.ReaderQuotas.MaxStringContentLength = maxMB;
            basicBinding.MaxReceivedMessageSize = maxMB;
            basicBinding.MaxBufferPoolSize = maxMB;
            basicBinding.MaxBufferSize = maxMB;
            // Criando o timespan
            basicBinding.CloseTimeout = new TimeSpan(0, 2, 0);
            basicBinding.OpenTimeout = basicBinding.CloseTimeout;
            basicBinding.ReceiveTimeout = basicBinding.CloseTimeout;
            basicBinding.SendTimeout = basicBinding.CloseTimeout;

            if (autorizacao)
            {
                // Transport mode means the endpoint must be reached over HTTPS, with the user name
                // and password sent as HTTP Basic authentication.
                basicBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                basicBinding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.Basic;
            }

            Vtex_Service.ServiceClient service = new Vtex_Service.ServiceClient(basicBinding, new System.ServiceModel.EndpointAddress(strWebService));

            // Agora para atribuir usúario e senha utilize este método
            if (autorizacao)
            {
                // setando username e senha para consumir o webservice
                service.ClientCredentials.UserName.UserName = strUser;
                service.ClientCredentials.UserName.Password = strPassword;
            }

            return (service);
        }

    }
}
