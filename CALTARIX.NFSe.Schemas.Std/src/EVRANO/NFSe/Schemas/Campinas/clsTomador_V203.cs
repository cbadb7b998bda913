/*
 * Holds the service taker's identity, address and contact strings, each starting empty so the
 * writer never meets null on an unchanged instance. clsLoteRps_V203 copies them into the Tomador
 * block, choosing the Cnpj or Cpf tag from CpfCnpj and skipping InscricaoMunicipal when it is
 * blank.
 */
namespace EVRANO.NFSe.Schemas.Campinas
{
    public class clsTomador_V203
    {
        private string myRazaoSocial = string.Empty;
        /// <summary>
        /// Checked with Documentos.Eh_CNPJ_Valido, and with Eh_CPF_Valido in the NFS-e query, to
        /// pick the Cnpj or Cpf element; in the batch, any non-CNPJ value is sent as Cpf.
        /// </summary>
        private string myCpfCnpj = string.Empty;
        /// <summary>
        /// The address fields are written inside the Endereco element, and empty values become
        /// empty elements.
        /// </summary>
        private string myEndereco = string.Empty;
        private string myNumero = string.Empty;
        private string myBairro = string.Empty;
        private string myCodigoMunicipio = string.Empty;
        private string myUf = string.Empty;
        private string myCep = string.Empty;
        private string myContatoTelefone = string.Empty;
        /// <summary>
        /// ContatoEmail, not Email, is what the batch writes into Contato.
        /// </summary>
        private string myContatoEmail = string.Empty;
        private string myComplemento = string.Empty;
        private string myEmail = string.Empty;
        /// <summary>
        /// Leaving it empty or whitespace drops the element from the batch; null would throw there.
        /// </summary>
        private string myInscricaoMunicipal = string.Empty;

        public string RazaoSocial
        {
            get { return myRazaoSocial; }
            set { myRazaoSocial = value; }
        }
        public string CpfCnpj
        {
            get { return myCpfCnpj; }
            set { myCpfCnpj = value; }
        }
        public string Endereco
        {
            get { return myEndereco; }
            set { myEndereco = value; }
        }
        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }
        public string Bairro
        {
            get { return myBairro; }
            set { myBairro = value; }
        }
        public string CodigoMunicipio
        {
            get { return myCodigoMunicipio; }
            set { myCodigoMunicipio = value; }
        }
        public string Uf
        {
            get { return myUf; }
            set { myUf = value; }
        }
        public string Cep
        {
            get { return myCep; }
            set { myCep = value; }
        }

        public string ContatoTelefone
        {
            get { return myContatoTelefone; }
            set { myContatoTelefone = value; }
        }
        public string ContatoEmail
        {
            get { return myContatoEmail; }
            set { myContatoEmail = value; }
        }
        public string Complemento
        {
            get { return myComplemento; }
            set { myComplemento = value; }
        }
        public string Email
        {
            get { return myEmail; }
            set { myEmail = value; }
        }
        public string InscricaoMunicipal
        {
            get { return myInscricaoMunicipal; }
            set { myInscricaoMunicipal = value; }
        }
         
    }
}
