/*
 * Carries the service provider's identification, contact and tax-regime data for a national NFSe
 * as plain properties over private fields, with no validation or formatting on get or set.
 */
namespace CALTARIX.NFSe.Schemas.Std.Nacional
{
    public class clsPrestadorNacional
    {
        /// <summary>
        /// Text fields start as empty strings, not null, so readers can use them without a null
        /// check until a caller assigns null.
        /// </summary>
        private string myCnpj = string.Empty;
        private string myInscricaoMunicipal = string.Empty;
        private string myTelefone = string.Empty;
        private string myEmail = string.Empty;
        /// <summary>
        /// The only field in this class with a nonzero default: a new instance reports 2 here,
        /// while the two regime codes below start at 0.
        /// </summary>
        private int myOptanteSimplesNacional = 2;
        private int myRegimeEspecialTributacao = 0;
        private int myRegimeApuracaoSN = 0;

        public string Cnpj
        {
            get { return myCnpj; }
            set { myCnpj = value; }
        }

        public string InscricaoMunicipal
        {
            get { return myInscricaoMunicipal; }
            set { myInscricaoMunicipal = value; }
        }

        public string Telefone
        {
            get { return myTelefone; }
            set { myTelefone = value; }
        }

        public string Email
        {
            get { return myEmail; }
            set { myEmail = value; }
        }

        public int OptanteSimplesNacional
        {
            get { return myOptanteSimplesNacional; }
            set { myOptanteSimplesNacional = value; }
        }

        public int RegimeEspecialTributacao
        {
            get { return myRegimeEspecialTributacao; }
            set { myRegimeEspecialTributacao = value; }
        }

        public int RegimeApuracaoSN
        {
            get { return myRegimeApuracaoSN; }
            set { myRegimeApuracaoSN = value; }
        }
    }
}
