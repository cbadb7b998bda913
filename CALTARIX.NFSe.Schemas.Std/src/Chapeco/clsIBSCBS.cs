/*
 * Plain data classes for the IBSCBS group, nested as values and totals with separate Uf, Mun and
 * Fed parts and no logic of their own. Every nested object and string is initialized inline. A new
 * clsIBSCBS is therefore a complete tree of zeros and empty strings that can be read to any depth
 * without null checks, as long as no setter assigns null.
 */
using System;

namespace CALTARIX.NFSe.Schemas.Std.Chapeco
{
	/// <summary>
	/// IBSCBS group of an RPS (tax reform): where the tax is due, the rates and the totals.
	/// Every nested group starts non-null, as clsLoteRps writes them without checks.
	/// </summary>
	public class clsIBSCBS
	{
		public string CLocalidadeIncid { get; set; } = string.Empty;
		public string XLocalidadeIncid { get; set; } = string.Empty;
		/// <summary>
		/// A decimal with no initializer, so it is 0 until set. No range is enforced.
		/// </summary>
		public decimal PRedutor { get; set; }
		public clsIBSCBSValores Valores { get; set; } = new clsIBSCBSValores();
		public clsIBSCBSTotCIBS TotCIBS { get; set; } = new clsIBSCBSTotCIBS();
	}

	public class clsIBSCBSValores
	{
		public decimal VBC { get; set; }
		public clsIBSCBSUf Uf { get; set; } = new clsIBSCBSUf();
		public clsIBSCBSMun Mun { get; set; } = new clsIBSCBSMun();
		public clsIBSCBSFed Fed { get; set; } = new clsIBSCBSFed();
	}

	public class clsIBSCBSUf
	{
		public decimal PIBSUF { get; set; }
		public decimal PAliqEfetUF { get; set; }
	}

	public class clsIBSCBSMun
	{
		public decimal PIBSMun { get; set; }
		public decimal PAliqEfetMun { get; set; }
	}

	public class clsIBSCBSFed
	{
		public decimal PCBS { get; set; }
		public decimal PAliqEfetCBS { get; set; }
	}

	/// <summary>
	/// Nothing here derives one total from another. VTotNF, VIBSTot, VIBSUF, VIBSMun and VCBS are
	/// each set separately by the caller.
	/// </summary>
	public class clsIBSCBSTotCIBS
	{
		public decimal VTotNF { get; set; }
		public clsIBSCBSGIBS GIBS { get; set; } = new clsIBSCBSGIBS();
		public clsIBSCBSGCBS GCBS { get; set; } = new clsIBSCBSGCBS();
	}

	public class clsIBSCBSGIBS
	{
		public decimal VIBSTot { get; set; }
		public clsIBSCBSGIBSUFTot GIBSUFTot { get; set; } = new clsIBSCBSGIBSUFTot();
		public clsIBSCBSGIBSMunTot GIBSMunTot { get; set; } = new clsIBSCBSGIBSMunTot();
	}

	public class clsIBSCBSGIBSUFTot
	{
		public decimal VIBSUF { get; set; }
	}

	public class clsIBSCBSGIBSMunTot
	{
		public decimal VIBSMun { get; set; }
	}

	public class clsIBSCBSGCBS
	{
		public decimal VCBS { get; set; }
	}
}
