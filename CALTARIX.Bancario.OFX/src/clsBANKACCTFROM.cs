/*
 * Holds the bank id, account id and account type that clsOFX.Carregar_Arquivo fills from a
 * statement file, one instance per load.
 */
using System;

namespace CALTARIX.Bancario.OFX
{
	/// <summary>
	/// Descrição resumida de clsBANKACCTFROM.
	/// </summary>
	public class clsBANKACCTFROM
	{
		public enum eACCTTYPE
		{
			/// <summary>
			/// Default, and the value Pegar_ACCTTYPE gives to unrecognized type text.
			/// </summary>
			DESCONHECIDO = -1,
			CHECKING = 0,
			SAVINGS,
			MONEYMRKT,
			CREDITLINE,
			CD
		}


		private string myBANKID = System.String.Empty;
		private string myACCTID = System.String.Empty;
		private eACCTTYPE myACCTTYPE = eACCTTYPE.DESCONHECIDO;

		public string BANKID
		{
			get {return myBANKID;}
			set {myBANKID = value;}
		}
		public string ACCTID
		{
			get {return myACCTID;}
			set {myACCTID = value;}
		}
		public eACCTTYPE ACCTTYPE
		{
			get {return myACCTTYPE;}
			set {myACCTTYPE = value;}
		}
	}
}
