/*
 * Carries the service provider's Cnpj and InscricaoMunicipal as plain strings, both starting
 * empty; clsLoteRps_V203 reads them for each RPS's Prestador block.
 */
namespace CALTARIX.NFSe.Schemas.Std.Campinas
{
    public class clsPrestador_V203
    {
        private string myCnpj = string.Empty;
        private string myInscricaoMunicipal = string.Empty;

        public string Cnpj
        {
            get { return myCnpj; }
            set { myCnpj = value; }
        }

        public string InscricaoMunicipal
        {
            get { return myInscricaoMunicipal; }
            set { myInscricaoMunicipal = value; }
        }
    }
}
