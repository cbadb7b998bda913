/*
 * Reads a bank statement text file line by line into an account record, a statement date range and
 * a list of transactions. Carregar_Arquivo drives the load: each cleaned line is matched by its
 * leading tag, and the text between tags is converted by Pegar_ACCTTYPE, Pegar_TRNTYPE or
 * Pegar_Data. A line equal to the transaction start tag opens an inner loop that consumes lines up
 * to the matching end tag and builds one clsSTMTTRN. Results are read through the properties after
 * Carregar_Arquivo returns.
 */
using System;
using EVRANO.Funcoes;

namespace CALTARIX.Bancario.OFX
{
	/// <summary>
	/// clsOFX.
	/// </summary>
	public class clsOFX
	{
		/// <summary>
		/// Values are extracted by removing the end tag and then the start tag from the line, so
		/// both "&lt;BANKID&gt;X&lt;/BANKID&gt;" and "&lt;BANKID&gt;X" with no end tag give "X".
		/// </summary>
		const string cntTAG_BANKID		= "<BANKID>";
		const string cntTAG_BANKID_END	= "</BANKID>";
		const string cntTAG_ACCTID		= "<ACCTID>";
		const string cntTAG_ACCTID_END	= "</ACCTID>";
		const string cntTAG_ACCTTYPE		= "<ACCTTYPE>";
		const string cntTAG_ACCTTYPE_END	= "</ACCTTYPE>";
		const string cntTAG_DTSTART		= "<DTSTART>";
		const string cntTAG_DTSTART_END	= "</DTSTART>";
		const string cntTAG_DTEND		= "<DTEND>";
		const string cntTAG_DTEND_END	= "</DTEND>";

		const string cntTAG_STMTTRN_START = "<STMTTRN>";
		const string cntTAG_STMTTRN_END = "</STMTTRN>";

		const string cntTAG_TRNTYPE		= "<TRNTYPE>";
		const string cntTAG_TRNTYPE_END	= "</TRNTYPE>";
		const string cntTAG_DTPOSTED	= "<DTPOSTED>";
		const string cntTAG_DTPOSTED_END	= "</DTPOSTED>";
		const string cntTAG_TRNAMT		= "<TRNAMT>";
		const string cntTAG_TRNAMT_END	= "</TRNAMT>";
		const string cntTAG_FITID		= "<FITID>";
		const string cntTAG_FITID_END	= "</FITID>";
		const string cntTAG_CHECKNUM	= "<CHECKNUM>";
		const string cntTAG_CHECKNUM_END	= "</CHECKNUM>";
		const string cntTAG_MEMO		= "<MEMO>";
		const string cntTAG_MEMO_END	= "</MEMO>";


		/// <summary>
		/// Replaced by a new empty instance at the start of each Carregar_Arquivo call, so it is
		/// null until the first load.
		/// </summary>
		clsBANKACCTFROM myConta_Corrente = null;
		/// <summary>
		/// Not cleared by Carregar_Arquivo: loading a second file appends its transactions to those
		/// already held.
		/// </summary>
		System.Collections.Generic.List<clsSTMTTRN> myTransacoes = new System.Collections.Generic.List<clsSTMTTRN>();
		/// <summary>
		/// Both dates stay DateTime.MinValue when the file has no matching tag.
		/// </summary>
		DateTime myDTSTART = DateTime.MinValue;
		DateTime myDTEND = DateTime.MinValue;

		public clsBANKACCTFROM Conta_Corrente
		{
			get {return myConta_Corrente;}
			set {myConta_Corrente = value;}
		}
		public System.Collections.Generic.List<clsSTMTTRN> Transacoes
		{
			get {return myTransacoes;}
			set {myTransacoes = value;}
		}
		public DateTime DTSTART
		{
			get {return myDTSTART;}
			set {myDTSTART = value;}
		}
		public DateTime DTEND
		{
			get {return myDTEND;}
			set {myDTEND = value;}
		}
		
		
		/// <summary>
		/// Exceptions from StreamReader, Pegar_Data or Double.Parse propagate to the caller, and
		/// fields set before the failure keep their values.
		/// </summary>
		public void Carregar_Arquivo(string sArquivo)
		{
			System.IO.StreamReader file = new System.IO.StreamReader(sArquivo, System.Text.Encoding.Default, true);
			string cLinha = String.Empty;

			myConta_Corrente = new clsBANKACCTFROM();
			while ((cLinha = file.ReadLine()) != null)
			{
				// Upper-casing makes tag matching on these lines case-insensitive, and the BANKID
				// and ACCTID values are stored upper-cased too.
				cLinha = cLinha.ToUpper();
				cLinha = cLinha.Replace("\t", String.Empty).Trim();
				if (cLinha.Length > 0)
				{
					// Each branch compares what Texto.Pegar_Esquerda returns for the tag's length
					// with the tag itself; at most one branch runs per line, and lines matching
					// none are skipped.
					if (Texto.Pegar_Esquerda(cLinha, cntTAG_BANKID.Length) == cntTAG_BANKID)
					{
						cLinha = cLinha.Replace(cntTAG_BANKID_END, String.Empty);
						myConta_Corrente.BANKID = cLinha.Replace(cntTAG_BANKID, String.Empty);
					}
					else if (Texto.Pegar_Esquerda(cLinha, cntTAG_ACCTID.Length) == cntTAG_ACCTID)
					{
						cLinha = cLinha.Replace(cntTAG_ACCTID_END, String.Empty);
						myConta_Corrente.ACCTID = cLinha.Replace(cntTAG_ACCTID, String.Empty);
					}
					else if (Texto.Pegar_Esquerda(cLinha, cntTAG_ACCTTYPE.Length) == cntTAG_ACCTTYPE)
					{
						cLinha = cLinha.Replace(cntTAG_ACCTTYPE_END, String.Empty);
						myConta_Corrente.ACCTTYPE = Pegar_ACCTTYPE(cLinha.Replace(cntTAG_ACCTTYPE, String.Empty));
					}
					else if (Texto.Pegar_Esquerda(cLinha, cntTAG_DTSTART.Length) == cntTAG_DTSTART)
					{
						cLinha = cLinha.Replace(cntTAG_DTSTART_END, String.Empty);
						myDTSTART = Pegar_Data(cLinha.Replace(cntTAG_DTSTART, String.Empty));
					}
					else if (Texto.Pegar_Esquerda(cLinha, cntTAG_DTEND.Length) == cntTAG_DTEND)
					{
						cLinha = cLinha.Replace(cntTAG_DTEND_END, String.Empty);
						myDTEND = Pegar_Data(cLinha.Replace(cntTAG_DTEND, String.Empty));
					}
					else if (cLinha == cntTAG_STMTTRN_START)
					{
						// Reached only when the trimmed, upper-cased line is exactly the start
						// tag, so fields sharing that line are not read.
						clsSTMTTRN objSTMTTRN = new clsSTMTTRN();

						// Consumes lines until one equals the end tag after tab removal and
						// trimming, or the file ends; these lines are not upper-cased, so their
						// tags must already be upper case to match.
						while ((cLinha = file.ReadLine()) != null && cLinha.Replace("\t", String.Empty).Trim() != cntTAG_STMTTRN_END)
						{
							cLinha = cLinha.Replace("\t", String.Empty).Trim();
							if (Texto.Pegar_Esquerda(cLinha, cntTAG_TRNTYPE.Length) == cntTAG_TRNTYPE)
							{
								cLinha = cLinha.Replace(cntTAG_TRNTYPE_END, String.Empty);
								objSTMTTRN.TRNTYPE = Pegar_TRNTYPE(cLinha.Replace(cntTAG_TRNTYPE, String.Empty));
							}
							else if (Texto.Pegar_Esquerda(cLinha, cntTAG_DTPOSTED.Length) == cntTAG_DTPOSTED)
							{
								cLinha = cLinha.Replace(cntTAG_DTPOSTED_END, String.Empty);
								objSTMTTRN.DTPOSTED = Pegar_Data(cLinha.Replace(cntTAG_DTPOSTED, String.Empty));
							}
							else if (Texto.Pegar_Esquerda(cLinha, cntTAG_TRNAMT.Length) == cntTAG_TRNAMT)
							{
								// The amount is parsed only if TRNTYPE appeared earlier in the
								// same block; otherwise TRNAMT stays 0.
								if (objSTMTTRN.TRNTYPE != clsSTMTTRN.eTRNTYPE.DESCONHECIDO)
								{
									cLinha = cLinha.Replace(cntTAG_TRNAMT_END, String.Empty);
									System.Globalization.CultureInfo Cultura;
									// The decimal separator is guessed from the third character
									// from the end, or a comma second from the end (one decimal
									// digit). "<TRNAMT>-1234.56" uses the en culture, while
									// "<TRNAMT>-1234,56" and "<TRNAMT>-1234,5" use pt-BR.
									if (cLinha.Substring(cLinha.Length - 3, 1) == ".")
										Cultura = new System.Globalization.CultureInfo("en");
									else if (cLinha.Substring(cLinha.Length - 3, 1) == ",")
										Cultura = new System.Globalization.CultureInfo("pt-BR");
									else if (cLinha.Substring(cLinha.Length - 2, 1) == ",")
										Cultura = new System.Globalization.CultureInfo("pt-BR");
									else
										Cultura = new System.Globalization.CultureInfo("en");
                                    // Example: "<TRNAMT>-50" has "-" third from the end and "5"
                                    // second from the end, so the en culture applies and the
                                    // amount is -50; "<TRNAMT>1.234,56" takes pt-BR and gives
                                    // 1234.56.
                                    objSTMTTRN.TRNAMT = System.Double.Parse(cLinha.Replace(cntTAG_TRNAMT, String.Empty), Cultura);
								}
							}
							else if (Texto.Pegar_Esquerda(cLinha, cntTAG_FITID.Length) == cntTAG_FITID)
							{
								cLinha = cLinha.Replace(cntTAG_FITID_END, String.Empty);
								objSTMTTRN.FITID = cLinha.Replace(cntTAG_FITID, String.Empty);
							}
							else if (Texto.Pegar_Esquerda(cLinha, cntTAG_CHECKNUM.Length) == cntTAG_CHECKNUM)
							{
								cLinha = cLinha.Replace(cntTAG_CHECKNUM_END, String.Empty);
								objSTMTTRN.CHECKNUM = cLinha.Replace(cntTAG_CHECKNUM, String.Empty);
							}
							else if (Texto.Pegar_Esquerda(cLinha, cntTAG_MEMO.Length) == cntTAG_MEMO)
							{
								cLinha = cLinha.Replace(cntTAG_MEMO_END, String.Empty);
								objSTMTTRN.MEMO = cLinha.Replace(cntTAG_MEMO, String.Empty);
							}
						}
						// Transactions whose type was missing or unrecognized are dropped with
						// everything read for them; a block cut off by end of file is still added
						// if its type is known.
						if (objSTMTTRN.TRNTYPE != clsSTMTTRN.eTRNTYPE.DESCONHECIDO)
							myTransacoes.Add(objSTMTTRN);
					}
						
				}					
			}
			
			file.Close();
		}


		/// <summary>
		/// Matches the whole value exactly after upper-casing; any other text, including an empty
		/// value, gives DESCONHECIDO.
		/// </summary>
		private clsBANKACCTFROM.eACCTTYPE Pegar_ACCTTYPE(string sConteudo)
		{
			sConteudo = sConteudo.ToUpper();
			clsBANKACCTFROM.eACCTTYPE retorno;
			if (sConteudo == "CHECKING")
				retorno = clsBANKACCTFROM.eACCTTYPE.CHECKING;
			else if (sConteudo == "SAVINGS")
				retorno = clsBANKACCTFROM.eACCTTYPE.SAVINGS;
			else if (sConteudo == "MONEYMRKT")
				retorno = clsBANKACCTFROM.eACCTTYPE.MONEYMRKT;
			else if (sConteudo == "CREDITLINE")
				retorno = clsBANKACCTFROM.eACCTTYPE.CREDITLINE;
			else if  (sConteudo == "CD")
				retorno = clsBANKACCTFROM.eACCTTYPE.CD;
			else
				retorno = clsBANKACCTFROM.eACCTTYPE.DESCONHECIDO;

			return retorno;
		}

		
		/// <summary>
		/// Same exact-match scheme as Pegar_ACCTTYPE; this upper-casing is what lets lower-case
		/// type values inside a transaction block still be recognized.
		/// </summary>
		private clsSTMTTRN.eTRNTYPE Pegar_TRNTYPE(string sConteudo)
		{
			sConteudo = sConteudo.ToUpper();
			clsSTMTTRN.eTRNTYPE retorno;
			if (sConteudo == "CREDIT")
				retorno = clsSTMTTRN.eTRNTYPE.CREDIT;
			else if (sConteudo == "DEBIT")
				retorno = clsSTMTTRN.eTRNTYPE.DEBIT;
			else if (sConteudo == "INT")
				retorno = clsSTMTTRN.eTRNTYPE.INT;
			else if (sConteudo == "DIV")
				retorno = clsSTMTTRN.eTRNTYPE.DIV;
			else if (sConteudo == "FEE")
				retorno = clsSTMTTRN.eTRNTYPE.FEE;
			else if (sConteudo == "SRVCHG")
				retorno = clsSTMTTRN.eTRNTYPE.SRVCHG;
			else if (sConteudo == "DEP")
				retorno = clsSTMTTRN.eTRNTYPE.DEP;
			else if (sConteudo == "ATM")
				retorno = clsSTMTTRN.eTRNTYPE.ATM;
			else if (sConteudo == "POS")
				retorno = clsSTMTTRN.eTRNTYPE.POS;
			else if (sConteudo == "XFER")
				retorno = clsSTMTTRN.eTRNTYPE.XFER;
			else if (sConteudo == "CHECK")
				retorno = clsSTMTTRN.eTRNTYPE.CHECK;
			else if (sConteudo == "PAYMENT")
				retorno = clsSTMTTRN.eTRNTYPE.PAYMENT;
			else if (sConteudo == "CASH")
				retorno = clsSTMTTRN.eTRNTYPE.CASH;
			else if (sConteudo == "DIRECTDEP")
				retorno = clsSTMTTRN.eTRNTYPE.DIRECTDEP;
			else if (sConteudo == "DIRECTDEBIT")
				retorno = clsSTMTTRN.eTRNTYPE.DIRECTDEBIT;
			else if (sConteudo == "REPEATPMT")
				retorno = clsSTMTTRN.eTRNTYPE.REPEATPMT;
			else if (sConteudo == "HOLD")
				retorno = clsSTMTTRN.eTRNTYPE.HOLD;
			else if (sConteudo == "OTHER")
				retorno = clsSTMTTRN.eTRNTYPE.OTHER;
			else
				retorno = clsSTMTTRN.eTRNTYPE.DESCONHECIDO;
			
			return retorno;
		}

		//YYYYMMDD
		private DateTime Pegar_Data(string sConteudo)
		{
			// Only the first eight characters are read, so any time or zone suffix is ignored and
			// the result is midnight of that day; shorter text, non-digits or an impossible month
			// or day make this throw.
			int iAno = System.Convert.ToInt16(sConteudo.Substring(0, 4));
			int iMes = System.Convert.ToInt16(sConteudo.Substring(4, 2));
			int iDia = System.Convert.ToInt16(sConteudo.Substring(6, 2));

			return new DateTime(iAno, iMes, iDia);
		}
	}
}
