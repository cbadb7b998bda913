/*
 * Holds the client of a Chapeco invoice: name, CPF or CNPJ, street address and contact details,
 * plus country codes and a foreign city and state for a client abroad. Every member starts as an
 * empty string, so reads never return null unless a caller assigns null.
 */
namespace CALTARIX.NFSe.Schemas.Std.Chapeco
{
    public class clsTomador
    {
        private string myRazaoSocial = string.Empty;
        public string RazaoSocial { get => myRazaoSocial; set => myRazaoSocial = value; }
        /// <summary>
        /// One field serves both a CPF and a CNPJ; the class keeps whatever text is set,
        /// punctuation included, without telling the two apart.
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
        /// Free text with no length or value check, so anything from a two-letter state to an empty
        /// string is accepted.
        /// </summary>
        private string myUf = string.Empty;
        public string Uf { get => myUf; set => myUf = value; }

        private string myCep = string.Empty;
        public string Cep { get => myCep; set => myCep = value; }

        private string myContatoTelefone = string.Empty;
        public string ContatoTelefone { get => myContatoTelefone; set => myContatoTelefone = value; }

        private string myContatoEmail = string.Empty;
        public string ContatoEmail { get => myContatoEmail; set => myContatoEmail = value; }

        private string myComplemento = string.Empty;
        public string Complemento { get => myComplemento; set => myComplemento = value; }

        /// <summary>
        /// Foreign client: country (ISO and BACEN codes), city and state as the batch writes them.
        /// </summary>
        public string CodigoPaisISO { get; set; } = string.Empty;
        public string CodigoPaisBacen { get; set; } = string.Empty;
        public string CidadeExterior { get; set; } = string.Empty;
        public string EstadoExterior { get; set; } = string.Empty;

        
    }
}
