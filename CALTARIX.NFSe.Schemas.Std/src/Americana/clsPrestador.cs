/*
 * Holds a provider's CNPJ and municipal registration as strings that start empty rather than null;
 * the setters store any value, null included.
 */
namespace CALTARIX.NFSe.Schemas.Std.Americana {
	public class clsPrestador {
		string myCnpj = string.Empty;
		string myInscricaoMunicipal = string.Empty;

		public clsPrestador() { }

		public string Cnpj {
			get { return myCnpj; }
			set { myCnpj = value; }
		}
		public string InscricaoMunicipal {
			get { return myInscricaoMunicipal; }
			set { myInscricaoMunicipal = value; }
		}
	}
}
