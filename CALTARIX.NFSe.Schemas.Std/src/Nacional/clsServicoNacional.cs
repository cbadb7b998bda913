/*
 * Holds the service data that Gerar_Xml_EnviarDPS writes into serv. CodigoMunicipioPrestacao,
 * CodigoTributacaoNacional and Discriminacao are written even when empty, while the municipal, NBS
 * and internal codes appear only when non-empty.
 */
namespace CALTARIX.NFSe.Schemas.Std.Nacional
{
    public class clsServicoNacional
    {
        #region PROPRIEDADES

        /// <summary>
        /// Written as cLocPrestacao inside locPrest.
        /// </summary>
        private string myCodigoMunicipioPrestacao = string.Empty;
        public string CodigoMunicipioPrestacao
        {
            get { return myCodigoMunicipioPrestacao; }
            set { myCodigoMunicipioPrestacao = value; }
        }

        private string myCodigoTributacaoNacional = string.Empty;
        public string CodigoTributacaoNacional
        {
            get { return myCodigoTributacaoNacional; }
            set { myCodigoTributacaoNacional = value; }
        }

        /// <summary>
        /// Written as xDescServ exactly as stored, with no trimming or length check here.
        /// </summary>
        private string myDiscriminacao = string.Empty;
        public string Discriminacao
        {
            get { return myDiscriminacao; }
            set { myDiscriminacao = value; }
        }

        private string myCodigoNBS = string.Empty;
        public string CodigoNBS
        {
            get { return myCodigoNBS; }
            set { myCodigoNBS = value; }
        }

        private string myCodigoTributacaoMunicipal = string.Empty;
        public string CodigoTributacaoMunicipal
        {
            get { return myCodigoTributacaoMunicipal; }
            set { myCodigoTributacaoMunicipal = value; }
        }

        /// <summary>
        /// Written as cIntContrib only when non-empty.
        /// </summary>
        private string myCodigoInterno = string.Empty;
        public string CodigoInterno
        {
            get { return myCodigoInterno; }
            set { myCodigoInterno = value; }
        }

        /// <summary>
        /// Read only inside tribMun, where it becomes cPaisResult when Valores.TributacaoISSQN is 3
        /// and this value is non-empty.
        /// </summary>
        private string myCodigoPaisResultado = string.Empty;
        public string CodigoPaisResultado
        {
            get { return myCodigoPaisResultado; }
            set { myCodigoPaisResultado = value; }
        }

        #endregion
    }
}
