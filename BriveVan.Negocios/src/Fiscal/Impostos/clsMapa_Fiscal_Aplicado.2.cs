/*
 * Holds CFOP codes and descriptions for in-state and out-of-state use, CST and CSOSN codes, ICMS,
 * PIS, COFINS and IPI rates and a history reference, plus the Foi_Aplicada_Excecao_Via_Mapa flag.
 */
using System;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    public class clsMapa_Fiscal_Aplicado
    {
        public Boolean Foi_Aplicada_Excecao_Via_Mapa { get; set; } = false;
        public string CFOP_NoEstado { get; set; } = string.Empty;
        public string CFOP_ForaEstado { get; set; } = string.Empty;
        public string CFOP_Descricao_NoEstado { get; set; } = string.Empty;
        public string CFOP_Descricao_ForaEstado { get; set; } = string.Empty;
        public string CST_A { get; set; } = string.Empty;
        public string CST_B { get; set; } = string.Empty;
        public string CSOSN { get; set; } = string.Empty;
        /// <summary>
        /// Decimal fields default to Decimal.MinValue rather than 0, so a caller can tell an unset
        /// rate from a real 0% rate.
        /// </summary>
        public Decimal ICMS_Base { get; set; } = Decimal.MinValue;
        public Decimal ICMS_Aliquota { get; set; } = Decimal.MinValue;
        public string Historico { get; set; } = string.Empty;
        public string Hifs_Pkey { get; set; } = string.Empty;

        public Decimal PIS_Aliquota { get; set; } = Decimal.MinValue;
        public Decimal COFINS_Aliquota { get; set; } = Decimal.MinValue;
        public string CST_PIS { get; set; } = string.Empty;
        public string CST_COFINS { get; set; } = string.Empty;

        public Decimal IPI_Aliquota { get; set; } = Decimal.MinValue;
        public string CST_IPI { get; set; } = string.Empty;
    }
}
