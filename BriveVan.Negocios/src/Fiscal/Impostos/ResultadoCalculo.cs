/*
 * Holds the computed tax figures for one item: NCM, CFOP, ICMS (including ST and FCP), PIS/COFINS
 * CSTs, IPI and the IVA rate. Strings start empty and decimals start at zero, so a field never set
 * reads as "" or 0, never as null.
 */
using System;

namespace BriveVan.Negocios.Fiscal.Impostos
{
	public sealed class ResultadoCalculo
	{
		public String NCM { get; set; } = String.Empty;
		public String CFOP { get; set; } = String.Empty;
		public String CST_Origem { get; set; } = String.Empty;
		public String CST_ICMS { get; set; } = String.Empty;
		public String CSOSN { get; set; } = String.Empty;
		public Decimal ICMS_Aliquota { get; set; } = 0;
		public Decimal ICMS_BaseCalculo_Aliquota { get; set; } = 0;
		public Decimal ICMS_BC_Valor { get; set; } = 0;
		public Decimal ICMS_Valor { get; set; } = 0;
		public Decimal ICMS_BC_ST_Valor { get; set; } = 0;
		public Decimal ICMS_pICMSST { get; set; } = 0;
		public Decimal ICMS_ST_Valor { get; set; } = 0;
		public Decimal ICMS_vBCFCP { get; set; } = 0;
		public Decimal ICMS_pFCP { get; set; } = 0;
		public Decimal ICMS_vFCP { get; set; } = 0;
		public Decimal ICMS_vBCFCPST { get; set; } = 0;
		public Decimal ICMS_pFCPST { get; set; } = 0;
		public Decimal ICMS_vFCPST { get; set; } = 0;

		public String CST_PIS { get; set; } = String.Empty;
		public String CST_COFINS { get; set; } = String.Empty;

		public String CST_IPI { get; set; } = String.Empty;
		public Decimal IPI_Aliquota { get; set; } = 0;
		public Decimal IPI_BC_Valor { get; set; } = 0;
		public Decimal IPI_Valor { get; set; } = 0;

		public Decimal IVA_Aliquota { get; set; } = 0;
	}
}
