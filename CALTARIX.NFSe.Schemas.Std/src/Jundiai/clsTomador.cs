namespace CALTARIX.NFSe.Schemas.Std.Jundiai
{
    /// <summary>
    /// Customer data for Jundiai. Every field starts as empty text, so a property never returns
    /// null unless null is assigned. No setter trims, validates or checks length.
    /// </summary>
    public class clsTomador
    {
        /// <summary>
        /// CpfCnpj holds either document in one string. Nothing here records which kind it is, so a
        /// consumer has to tell them apart from the text itself.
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
        /// Starts empty like the rest, so an empty value cannot be told apart from one that was
        /// never set.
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
    }
}
