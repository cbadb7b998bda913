namespace BriveVan._Especifico.AZ.IDFace
{
    /// <summary>
    /// Configuração de conexão com o dispositivo iDFace.
    /// </summary>
    public class clsIDFace_Settings
    {
        #region Propriedades
        /// <summary>
        /// Endereço IP ou hostname do dispositivo (obrigatório)
        /// </summary>
        public string Host
        {
            // Required: BaseUrl, and through it the service constructor, builds a URI from it.
            get;
            set;
        }

        /// <summary>
        /// Porta HTTP do dispositivo (padrão: 80)
        /// </summary>
        public int Port
        {
            get;
            set;
        } = 80;

        /// <summary>
        /// Usuário de autenticação no dispositivo
        /// </summary>
        public string Username
        {
            get;
            set;
        }

        /// <summary>
        /// Senha de autenticação no dispositivo
        /// </summary>
        public string Password
        {
            get;
            set;
        }

        /// <summary>
        /// Desvio de fuso horário do dispositivo em relação ao horário UTC, em horas.
        /// Padrão: null.
        /// </summary>
        public double? DeviceUtcOffsetHours
        {
            get;
            set;
        }
        #endregion

        #region Calculados
        /// <summary>
        /// URL base para chamadas da API (http://host:port)
        /// </summary>
        public string BaseUrl => Port == 80 ? $"http://{Host}" : $"http://{Host}:{Port}";
        #endregion
    }
}
