/*
 * Plain holder for a Jundiai service provider's CNPJ and municipal registration, both starting as
 * empty strings.
 */
using EVRANO;

namespace EVRANO.NFSe.Schemas.Jundiai
{
    public class clsPrestador
    {
        private string myCnpj = string.Empty;
        private string myInscricaoMunicipal = string.Empty;
        public string Cnpj { get => myCnpj; set => myCnpj = value; }
        public string InscricaoMunicipal { get => myInscricaoMunicipal; set => myInscricaoMunicipal = value; }
    }
}
