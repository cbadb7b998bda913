/*
 * Holds the service provider's CNPJ and municipal registration as plain strings, both starting
 * empty and kept exactly as assigned, with no validation or formatting.
 */
namespace CALTARIX.NFSe.Schemas.Std.Jaguariuna
{
    public class clsPrestador
	{
		#region Atributos

		private string myCnpj = string.Empty;
		private string myInscricaoMunicipal = string.Empty;

		#endregion Atributos

		#region Propriedades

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

		#endregion Propriedades
	}
}
