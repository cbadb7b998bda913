namespace CALTARIX.NFSe.Schemas.Std.Campinas
{
    /// <summary>
    /// Customer data for one receipt. Every field starts as an empty string, so reads return ""
    /// rather than null until something is assigned.
    /// </summary>
    public class clsTomador_V203
    {
        private string myRazaoSocial = string.Empty;
        /// <summary>
        /// Stored as given, with no digit check, length check or removal of punctuation.
        /// </summary>
        private string myCpfCnpj = string.Empty;
        private string myEndereco = string.Empty;
        private string myNumero = string.Empty;
        private string myBairro = string.Empty;
        /// <summary>
        /// Held as text, so any leading zeros the caller supplies here or in Cep are kept as given.
        /// </summary>
        private string myCodigoMunicipio = string.Empty;
        private string myUf = string.Empty;
        private string myCep = string.Empty;
        private string myContatoTelefone = string.Empty;
        /// <summary>
        /// ContatoEmail and Email are separate fields, and assigning one never fills the other.
        /// </summary>
        private string myContatoEmail = string.Empty;
        private string myComplemento = string.Empty;
        private string myEmail = string.Empty;
        private string myInscricaoMunicipal = string.Empty;

        /// <summary>
        /// Destinatário: Razão Social
        /// </summary>
        /// <value></value>
        public string RazaoSocial
        {
            // This and the other setters take any value, including null, which then replaces the
            // empty default.
            get { return myRazaoSocial; }
            set { myRazaoSocial = value; }
        }
        /// <summary>
        /// Destinatário: CPF/CNPJ
        /// </summary>
        /// <value></value>
        public string CpfCnpj
        {
            get { return myCpfCnpj; }
            set { myCpfCnpj = value; }
        }
        /// <summary>
        /// Destinatário: Endereço
        /// </summary>
        /// <value></value>
        public string Endereco
        {
            get { return myEndereco; }
            set { myEndereco = value; }
        }
        /// <summary>
        /// Destinatário: Número
        /// </summary>
        /// <value></value>
        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }
        /// <summary>
        /// Destinatário: Bairro
        /// </summary>
        /// <value></value>
        public string Bairro
        {
            get { return myBairro; }
            set { myBairro = value; }
        }
        /// <summary>
        /// Destinatário: Código do Município
        /// </summary>
        /// <value></value>
        public string CodigoMunicipio
        {
            get { return myCodigoMunicipio; }
            set { myCodigoMunicipio = value; }
        }
        /// <summary>
        /// Destinatário: UF
        /// </summary>
        /// <value></value>
        public string Uf
        {
            get { return myUf; }
            set { myUf = value; }
        }
        /// <summary>
        /// Destinatário: CEP
        /// </summary>
        /// <value></value>
        public string Cep
        {
            get { return myCep; }
            set { myCep = value; }
        }
        /// <summary>
        /// Destinatário: Contato - Telefone
        /// </summary>
        /// <value></value>
        public string ContatoTelefone
        {
            get { return myContatoTelefone; }
            set { myContatoTelefone = value; }
        }
        /// <summary>
        /// Destinatário: Contato - e-mail
        /// </summary>
        /// <value></value>
        public string ContatoEmail
        {
            get { return myContatoEmail; }
            set { myContatoEmail = value; }
        }
        /// <summary>
        /// Destinatário: Complemento
        /// </summary>
        /// <value></value>
        public string Complemento
        {
            get { return myComplemento; }
            set { myComplemento = value; }
        }
        /// <summary>
        /// Destinatário: e-mail
        /// </summary>
        /// <value></value>
        public string Email
        {
            get { return myEmail; }
            set { myEmail = value; }
        }
        /// <summary>
        /// Destinatário: Inscrição Municipal
        /// </summary>
        /// <value></value>
        public string InscricaoMunicipal
        {
            get { return myInscricaoMunicipal; }
            set { myInscricaoMunicipal = value; }
        }
    }
}
