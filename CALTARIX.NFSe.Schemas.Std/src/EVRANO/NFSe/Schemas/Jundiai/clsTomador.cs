/*
 * Holds a Jundiai invoice client's CPF or CNPJ, address, contact details and municipal
 * registration, each starting as an empty string. Unlike the Chapeco client record, it has no name
 * or foreign-address fields.
 */
namespace EVRANO.NFSe.Schemas.Jundiai
{
    public class clsTomador
    {
        /// <summary>
        /// One string holds either document as set; nothing here tells a CPF from a CNPJ or strips
        /// punctuation.
        /// </summary>
        private string myCpfCnpj = string.Empty;
        public string CpfCnpj { get => myCpfCnpj; set => myCpfCnpj = value; }

        private string myEndereco = string.Empty;
        public string Endereco { get => myEndereco; set => myEndereco = value; }

        private string myNumero = string.Empty;
        public string Numero { get => myNumero; set => myNumero = value; }

        private string myBairro = string.Empty;
        public string Bairro { get => myBairro; set => myBairro = value; }

        private string myCodigoMunicipio = string.Empty;
        public string CodigoMunicipio { get => myCodigoMunicipio; set => myCodigoMunicipio = value; }

        /// <summary>
        /// Accepts any text; no state code list or length is enforced.
        /// </summary>
        private string myUf = string.Empty;
        public string Uf { get => myUf; set => myUf = value; }

        private string myCep = string.Empty;
        public string Cep { get => myCep; set => myCep = value; }

        private string myContatoTelefone = string.Empty;
        public string ContatoTelefone { get => myContatoTelefone; set => myContatoTelefone = value; }

        private string myContatoEmail = string.Empty;
        public string ContatoEmail { get => myContatoEmail; set => myContatoEmail = value; }

        private string myInscricaoMunicipal = string.Empty;
        public string InscricaoMunicipal { get => myInscricaoMunicipal; set => myInscricaoMunicipal = value; }
    }
}
