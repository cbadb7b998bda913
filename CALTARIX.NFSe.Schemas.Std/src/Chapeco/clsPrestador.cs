
/*
 * Plain holder for a service provider's CNPJ and municipal registration, both starting as empty
 * strings rather than null.
 */
namespace CALTARIX.NFSe.Schemas.Std.Chapeco
{
    public class clsPrestador
    {
        private string myCnpj = string.Empty;
        private string myInscricaoMunicipal = string.Empty;
        public string Cnpj { get => myCnpj; set => myCnpj = value; }
        public string InscricaoMunicipal { get => myInscricaoMunicipal; set => myInscricaoMunicipal = value; }
    }
}
