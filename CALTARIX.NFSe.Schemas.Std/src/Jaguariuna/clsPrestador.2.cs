/*
 * Holds a provider's CNPJ and municipal registration as plain strings that start empty and are
 * stored exactly as set, with no formatting or validation.
 */
namespace CALTARIX.NFSe.Schemas.Std.Jaguariuna
{
    public class clsPrestador
    {
        private string myCnpj = string.Empty;
        public string Cnpj
        {
            get
            {
                return myCnpj;
            }
            set
            {
                myCnpj = value;
            }
        }

        private string myInscricaoMunicipal = string.Empty;
        public string InscricaoMunicipal
        {
            get
            {
                return myInscricaoMunicipal;
            }
            set
            {
                myInscricaoMunicipal = value;
            }
        }
    }
}
