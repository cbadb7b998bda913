/*
 * Holds the service taker's identification, address and contact details as string properties, each
 * reading and writing its own private field with no checks or formatting.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.NFSe.Schemas.Std.Americana
{


	/// <summary>
	/// Service taker. Every text field starts as an empty string, so serialising an unfilled
	/// customer yields empty values instead of nulls.
	/// </summary>
	public class clsTomador
	{
		/// <summary>
		/// Holds either an individual or a company number. The type is not recorded here.
		/// </summary>
		public System.String CpfCnpj
		{
			get { return myCpfCnpj; }
			set { myCpfCnpj = value; }
		}

        /// <summary>
        /// A null assigned here, or to any other property, is stored as is, so the empty default
        /// only holds until a caller replaces it.
        /// </summary>
        public string RazaoSocial
        { 
            get => myRazaoSocial;
            set => myRazaoSocial = value;
        }
        public System.String Endereco
        {
            get { return myEndereco; }
            set { myEndereco = value; }
        }
        public System.String Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }
        public string Complemento
        { 
            get => myComplemento;
            set => myComplemento = value; 
        }
        public System.String Bairro
		{
			get { return myBairro; }
			set { myBairro = value; }
		}
		/// <summary>
		/// Any text is accepted, and nothing here checks that the code is numeric or has a set
		/// length.
		/// </summary>
		public System.String CodigoMunicipio
		{
			get { return myCodigoMunicipio; }
			set { myCodigoMunicipio = value; }
		}
		public System.String Uf
		{
			get { return myUf; }
			set { myUf = value; }
		}
		/// <summary>
		/// Kept as text, so leading zeros and any hyphen the caller supplies stay exactly as given.
		/// </summary>
		public System.String Cep
		{
			get { return myCep; }
			set { myCep = value; }
		}
		public System.String ContatoTelefone
		{
			get { return myContatoTelefone; }
			set { myContatoTelefone = value; }
		}
		public System.String ContatoEmail
		{
			get { return myContatoEmail; }
			set { myContatoEmail = value; }
		}


        /// <summary>
        /// Each field is read and written only through its matching property above.
        /// </summary>
        private string myRazaoSocial = string.Empty;
        private string myCpfCnpj = string.Empty;
		private string myEndereco = string.Empty;
		private string myNumero = string.Empty;
		private string myBairro = string.Empty;
		private string myCodigoMunicipio = string.Empty;
		private string myUf = string.Empty;
		private string myCep = string.Empty;
		private string myContatoTelefone = string.Empty;
        private string myContatoEmail = string.Empty;
        private string myComplemento = string.Empty;
    }
}
