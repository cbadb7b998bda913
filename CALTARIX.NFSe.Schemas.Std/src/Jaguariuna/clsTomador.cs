namespace CALTARIX.NFSe.Schemas.Std.Jaguariuna
{
    /// <summary>
    /// Customer data for Jaguariuna. Every field starts as empty text, so the batch writer's
    /// emptiness checks skip the optional parts of a new instance.
    /// </summary>
    public class clsTomador
    {
        private string myRazaoSocial = string.Empty;
        /// <summary>
        /// Pega ou Seta a Razão Social do tomador.
        /// </summary>
        public string RazaoSocial
        {
            get { return myRazaoSocial; }
            set { myRazaoSocial = value; }
        }
        /// <summary>
        /// Its length decides the element: exactly 11 characters is written as Cpf and anything
        /// else as Cnpj, so store digits only. Null makes the batch writer throw.
        /// </summary>
        private string myCpfCnpj = string.Empty;
        /// <summary>
        /// Pega ou Seta o CPF ou CNPJ do tomador.
        /// </summary>
        public string CpfCnpj
        {
            get { return myCpfCnpj; }
            set { myCpfCnpj = value; }
        }

        /// <summary>
        /// Written only when not empty, and without padding.
        /// </summary>
        private string myInscricaoMunicipal = string.Empty;
        /// <summary>
        /// Pega ou Seta a Inscrição Municipal do tomador.
        /// </summary>
        public string InscricaoMunicipal
        {
            get { return myInscricaoMunicipal; }
            set { myInscricaoMunicipal = value; }
        }

        private string myEndereco = string.Empty;
        /// <summary>
        /// Pega ou Seta o Endereço do tomador.
        /// </summary>
        public string Endereco
        {
            get { return myEndereco; }
            set { myEndereco = value; }
        }
        private string myNumero = string.Empty;
        /// <summary>
        /// Pega ou Seta o Número do tomador.
        /// </summary>
        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }
        private string myBairro = string.Empty;
        /// <summary>
        /// Pega ou Seta o Bairro do tomador.
        /// </summary>
        public string Bairro
        {
            get { return myBairro; }
            set { myBairro = value; }
        }
        private string myCodigoMunicipio = string.Empty;
        /// <summary>
        /// Pega ou Seta o Código do munincípio do tomador.
        /// </summary>
        public string CodigoMunicipio
        {
            get { return myCodigoMunicipio; }
            set { myCodigoMunicipio = value; }
        }
        private string myUf = string.Empty;
        /// <summary>
        /// Pega ou Seta o UF do tomador.
        /// </summary>
        public string Uf
        {
            get { return myUf; }
            set { myUf = value; }
        }
        private string myCep = string.Empty;
        /// <summary>
        /// Pega ou Seta o CEP do tomador.
        /// </summary>
        public string Cep
        {
            get { return myCep; }
            set { myCep = value; }
        }
        /// <summary>
        /// Phone and email are each written only when non-empty. With both empty, an empty Contato
        /// element still appears.
        /// </summary>
        private string myContatoTelefone = string.Empty;
        /// <summary>
        /// Pega ou Seta o Telefone de contato do tomador.
        /// </summary>
        public string ContatoTelefone
        {
            get { return myContatoTelefone; }
            set { myContatoTelefone = value; }
        }
        private string myContatoEmail = string.Empty;
        /// <summary>
        /// Pega ou Seta o E-mail de contato do tomador.
        /// </summary>
        public string ContatoEmail
        {
            get { return myContatoEmail; }
            set { myContatoEmail = value; }
        }

        /// <summary>
        /// Omitted from the address when empty.
        /// </summary>
        private string myComplemento = string.Empty;
        /// <summary>
        /// Pega ou Seta o Complemtento do endereço do tomador.
        /// </summary>
        public string Complemento
        {
            get { return myComplemento; }
            set { myComplemento = value; }
        }
    }
}
