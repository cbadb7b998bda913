/*
 * Carries the outcome of a tax calculation for one item: ICMS, ICMS-ST and FCP bases, rates and
 * amounts, IPI figures, the NCM, the CFOP and the CST/CSOSN codes. Every number defaults to 0 and
 * every code to an empty string, so a value nobody sets reads as zero or blank rather than null.
 */
using BriveVan.Objetos.Fiscal;
using System;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    public sealed class ResultadoCalculo
    {
        public Decimal ICMS_Aliquota { get; set; } = 0;

        public Decimal ICMS_BaseCalculo_Aliquota { get; set; }= 0;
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

        public Decimal IPI_Aliquota { get; set; } = 0;
        public Decimal IPI_BC_Valor { get; set; } = 0;
        public Decimal IPI_Valor { get; set; } = 0;

        /// <summary>
        /// Codes are kept as strings, so leading zeros in values such as a CST of 00 survive.
        /// </summary>
        public string NCM { get; set; } = string.Empty;
        public string CFOP { get; set; } = string.Empty;
        public string CST_Origem { get; set; } = string.Empty;
        public string CST_ICMS { get; set; } = string.Empty;
        public string CSOSN { get; set; } = string.Empty;

        public string CST_PIS { get; set; } = string.Empty;
        public string CST_COFINS { get; set; } = string.Empty;
        public string CST_IPI { get; set; } = string.Empty;

        public decimal IVA_Aliquota { get; set; } = 0;
    }
}
