/*
 * Holds a customer's document number, address, contacts and municipal registration for the Jundiai
 * layout as string properties that start empty and return exactly what was assigned. It has no
 * name or address complement field and does no formatting or validation of its own.
 */
namespace CALTARIX.NFSe.Schemas.Std.Jundiai
{   
    public class clsTomador  
    {
        #region VARIAVEIS
        /// <summary>
        /// Starts as an empty string rather than null, so code that reads Length or calls
        /// string.IsNullOrEmpty on an unfilled object does not throw.
        /// </summary>
        private string myCpfCnpj = string.Empty;        
        private string myEndereco = string.Empty;               
        private string myNumero = string.Empty;               
        private string myBairro = string.Empty;               
        private string myCodigoMunicipio = string.Empty;               
        private string myUf = string.Empty;
        private string myCep = string.Empty; 
        private string myContatoTelefone = string.Empty;               
        private string myContatoEmail = string.Empty;
        /// <summary>
        /// Also empty by default, and no padding or digit filtering is applied in this class.
        /// </summary>
        private string myInscricaoMunicipal = string.Empty;
        #endregion
        #region PROPRIEDADES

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
        public string InscricaoMunicipal { get => myInscricaoMunicipal; set => myInscricaoMunicipal = value; }
        #endregion
        #region EVENTOS
        #endregion
        #region METODOS
        #endregion
    }
}
