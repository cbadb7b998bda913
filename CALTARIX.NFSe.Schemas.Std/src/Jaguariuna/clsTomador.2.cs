/*
 * Holds the customer data of one RPS for the Jaguariuna layout as string fields behind properties,
 * each starting as an empty string. clsLoteRps reads them while writing the Tomador block. CpfCnpj
 * chooses between the Cpf and Cnpj elements by its length, and the address fields are written
 * unconditionally. InscricaoMunicipal, Complemento, phone and e-mail are written only when
 * non-empty.
 */
namespace CALTARIX.NFSe.Schemas.Std.Jaguariuna
{
    public class clsTomador
    {
        #region VARIAVEIS
        /// <summary>
        /// Empty by default, which falls to the Cnpj branch because length 0 is not 11, and yields
        /// an empty Cnpj element. Assigning null makes the batch generation throw when it reads
        /// Length. Digits only are expected, since the 11-character test is what separates CPF from
        /// CNPJ.
        /// </summary>
        private string myCpfCnpj = string.Empty;
        /// <summary>
        /// Written exactly as given, with no padding or digit filtering. An empty value leaves the
        /// element out.
        /// </summary>
        private string myInscricaoMunicipal = string.Empty;        
        private string myEndereco = string.Empty;               
        private string myNumero = string.Empty;
        private string myBairro = string.Empty;
        private string myCodigoMunicipio = string.Empty;
        private string myUf = string.Empty;
        private string myCep = string.Empty;
        /// <summary>
        /// An empty string here counts as absent. With both phone and e-mail empty, the batch
        /// carries an empty Contato element.
        /// </summary>
        private string myContatoTelefone = string.Empty;
        private string myContatoEmail = string.Empty;
        /// <summary>
        /// Source of the RazaoSocial element that follows the customer identification.
        /// </summary>
        private string myRazaoSocial = string.Empty;
        /// <summary>
        /// Left out of the address when empty, so the default empty string means no Complemento
        /// element.
        /// </summary>
        private string myComplemento = string.Empty;
        #endregion                
        #region PROPRIEDADES

        public string CpfCnpj
        {
            get
            {
                return myCpfCnpj;
            }
            set
            {
                myCpfCnpj = value;
            }
        }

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
        
        public string Endereco
        {
            get
            {
                return myEndereco;
            }
            set
            {
                myEndereco = value;
            }
        }

        public string Numero
        {
            get
            {
                return myNumero;
            }
            set
            {
                myNumero = value;
            }
        }

        public string Bairro
        {
            get
            {
                return myBairro;
            }
            set
            {
                myBairro = value;
            }
        }

        public string CodigoMunicipio
        {
            get
            {
                return myCodigoMunicipio;
            }
            set
            {
                myCodigoMunicipio = value;
            }
        }

        public string Uf
        {
            get
            {
                return myUf;
            }
            set
            {
                myUf = value;
            }
        }

        public string Cep
        {
            get
            {
                return myCep;
            }
            set
            {
                myCep = value;
            }
        }

        public string ContatoTelefone
        {
            get
            {
                return myContatoTelefone;
            }
            set
            {
                myContatoTelefone = value;
            }
        }

        public string ContatoEmail
        {
            get
            {
                return myContatoEmail;
            }
            set
            {
                myContatoEmail = value;
            }
        }

        public string RazaoSocial { get => myRazaoSocial; set => myRazaoSocial = value; }
        public string Complemento { get => myComplemento; set => myComplemento = value; }
        #endregion
        #region EVENTOS
        #endregion
        #region METODOS
        #endregion
    }
}
