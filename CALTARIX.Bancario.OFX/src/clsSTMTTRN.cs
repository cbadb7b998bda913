/*
 * Holds one statement transaction as filled by clsOFX.Carregar_Arquivo: type, posting date,
 * amount, identifier, check number and memo.
 */
using System;

namespace CALTARIX.Bancario.OFX
{
	/// <summary>
	///  clsSTMTTRN.
	/// </summary>
	public class clsSTMTTRN
	{
		public enum eTRNTYPE
		{
			/// <summary>
			/// Default value and the marker for unrecognized type text; clsOFX keeps a transaction
			/// only when its type differs from this.
			/// </summary>
			DESCONHECIDO = -1,
			CREDIT = 0,
			DEBIT,
			INT,
			DIV,
			FEE,
			SRVCHG,
			DEP,
			ATM,
			POS,
			XFER,
			CHECK,
			PAYMENT,
			CASH,
			DIRECTDEP,
			DIRECTDEBIT,
			REPEATPMT,
			HOLD,
			OTHER
		}

		
		private eTRNTYPE myTRNTYPE = eTRNTYPE.DESCONHECIDO;
		/// <summary>
		/// Fields whose tags are absent in a transaction block keep these defaults:
		/// DateTime.MinValue, 0 and empty strings.
		/// </summary>
		private DateTime myDTPOSTED = DateTime.MinValue;
		private double myTRNAMT = 0;
		private string myFITID = String.Empty;
		private string myCHECKNUM = String.Empty;
		private string myMEMO = String.Empty;


		public eTRNTYPE TRNTYPE
		{
			get {return myTRNTYPE;}
			set {myTRNTYPE = value;}
		}
		public DateTime DTPOSTED
		{
			get {return myDTPOSTED;}
			set {myDTPOSTED = value;}
		}
		public double TRNAMT
		{
			get {return myTRNAMT;}
			set {myTRNAMT = value;}
		}
		public string FITID
		{
			get {return myFITID;}
			set {myFITID = value;}
		}
		public string CHECKNUM
		{
			get {return myCHECKNUM;}
			set {myCHECKNUM = value;}
		}
		public string MEMO
		{
			get {return myMEMO;}
			set {myMEMO = value;}
		}

	}
}
