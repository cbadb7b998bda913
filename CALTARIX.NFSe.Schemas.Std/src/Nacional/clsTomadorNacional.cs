/*
 * Holds the service taker's identification, address and contacts for a DPS. Eh_Exterior, derived
 * from CodigoPaisISO, decides in Gerar_Xml_EnviarDPS which fields are used. A foreign taker is
 * identified by NIF or cNaoNIF and gets an endExt address, while a domestic one is identified by
 * CNPJ or CPF and gets an endNac address. Street, number, complement and district are written in
 * both cases.
 */
namespace CALTARIX.NFSe.Schemas.Std.Nacional
{
    public class clsTomadorNacional
    {
        /// <summary>
        /// Sent as CNPJ when the CNPJ validator accepts it and otherwise as CPF. It is ignored when
        /// the taker is foreign.
        /// </summary>
        private string myCpfCnpj = string.Empty;
        public string CpfCnpj
        {
            get { return myCpfCnpj; }
            set { myCpfCnpj = value; }
        }

        private string myInscricaoMunicipal = string.Empty;
        public string InscricaoMunicipal
        {
            get { return myInscricaoMunicipal; }
            set { myInscricaoMunicipal = value; }
        }

        private string myRazaoSocial = string.Empty;
        public string RazaoSocial
        {
            get { return myRazaoSocial; }
            set { myRazaoSocial = value; }
        }

        /// <summary>
        /// Endereco, Numero and Bairro are always written, even for a foreign taker, while
        /// Complemento is written only when non-empty.
        /// </summary>
        private string myEndereco = string.Empty;
        public string Endereco
        {
            get { return myEndereco; }
            set { myEndereco = value; }
        }

        private string myNumero = string.Empty;
        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }

        private string myComplemento = string.Empty;
        public string Complemento
        {
            get { return myComplemento; }
            set { myComplemento = value; }
        }

        private string myBairro = string.Empty;
        public string Bairro
        {
            get { return myBairro; }
            set { myBairro = value; }
        }

        /// <summary>
        /// The endNac group, including Cep, is written only when this is non-empty and the taker is
        /// not foreign.
        /// </summary>
        private string myCodigoMunicipio = string.Empty;
        public string CodigoMunicipio
        {
            get { return myCodigoMunicipio; }
            set { myCodigoMunicipio = value; }
        }

        private string myCep = string.Empty;
        public string Cep
        {
            get { return myCep; }
            set { myCep = value; }
        }

        private string myTelefone = string.Empty;
        public string Telefone
        {
            get { return myTelefone; }
            set { myTelefone = value; }
        }

        private string myEmail = string.Empty;
        public string Email
        {
            get { return myEmail; }
            set { myEmail = value; }
        }

        /// <summary>
        /// Takes precedence over CodigoNaoNIF. When NIF is blank, cNaoNIF is written from
        /// CodigoNaoNIF, or "0" if that is blank too.
        /// </summary>
        public string NIF { get; set; } = string.Empty;

        public string CodigoNaoNIF { get; set; } = string.Empty;

        /// <summary>
        /// Any non-whitespace value here makes Eh_Exterior true, and the value is written as cPais.
        /// </summary>
        public string CodigoPaisISO { get; set; } = string.Empty;

        public string CodigoPostalExterior { get; set; } = string.Empty;

        public string CidadeExterior { get; set; } = string.Empty;

        public string EstadoProvinciaRegiao { get; set; } = string.Empty;

        /// <summary>
        /// Computed on every read, so clearing CodigoPaisISO turns the taker domestic. For example,
        /// "US" gives true and "  " gives false.
        /// </summary>
        public bool Eh_Exterior { get { return !string.IsNullOrWhiteSpace(CodigoPaisISO); } }

    }
}
