/*
 * Carries the foreign-trade values of one DPS. When it is set on clsNFSeNacional.ComercioExterior,
 * Gerar_Xml_EnviarDPS writes it into comExt, and the string fields go out exactly as given.
 */
namespace CALTARIX.NFSe.Schemas.Std.Nacional
{
    public class clsComercioExteriorNacional
    {
        /// <summary>
        /// Written as vServMoeda with two decimals and a period separator, for example 1234.5m
        /// becomes "1234.50".
        /// </summary>
        public decimal ValorServicoMoeda { get; set; } = 0;

        public string ModoPrestacao { get; set; } = "1";

        public string VinculoPrestacao { get; set; } = "0";

        public string TipoMoeda { get; set; } = "790";

        public string MecanismoApoioPrestador { get; set; } = "01";

        public string MecanismoApoioTomador { get; set; } = "01";

        public string MovimentacaoTemporariaBens { get; set; } = "1";

        public string EnviarMDIC { get; set; } = "0";

        /// <summary>
        /// NumeroDI and NumeroRE produce nDI and nRE only when they are not blank or whitespace.
        /// </summary>
        public string NumeroDI { get; set; } = string.Empty;

        public string NumeroRE { get; set; } = string.Empty;
    }
}
