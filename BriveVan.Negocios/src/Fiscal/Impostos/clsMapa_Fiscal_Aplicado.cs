/*
 * Carries the values a fiscal map applies to an item: in-state and out-of-state CFOPs with
 * descriptions, CSTs, CSOSN, ICMS, PIS, COFINS and IPI rates, the history, the benefit code and
 * the IBS/CBS classification. The flag marking an exception applied via the map starts false.
 */
using System;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    public class clsMapa_Fiscal_Aplicado
    {
        #region auto-properties
        public String CFOP_NoEstado { get; set; } = String.Empty;
        public String CFOP_ForaEstado { get; set; } = String.Empty;
        public String CFOP_Descricao_NoEstado { get; set; } = String.Empty;
        public String CFOP_Descricao_ForaEstado { get; set; } = String.Empty;

        public String CST_A { get; set; } = String.Empty;
        public String CST_B { get; set; } = String.Empty;
        public String CSOSN { get; set; } = String.Empty;

        /// <summary>
        /// Rates and base start at -1 rather than 0, so -1 marks a value never set while 0 stays a
        /// real rate.
        /// </summary>
        public Decimal ICMS_Base { get; set; } = -1;
        public Decimal ICMS_Aliquota { get; set; } = -1;

        public String Historico { get; set; } = String.Empty;
        public String Hifs_Pkey { get; set; } = String.Empty;
        public Boolean Foi_Aplicada_Excecao_Via_Mapa { get; set; } = false;

        public Decimal PIS_Aliquota { get; set; } = -1;
        public Decimal COFINS_Aliquota { get; set; } = -1;
        public String CST_PIS { get; set; } = String.Empty;
        public String CST_COFINS { get; set; } = String.Empty;
        public Decimal IPI_Aliquota { get; set; } = -1;
        public String CST_IPI { get; set; } = String.Empty;

        public String cBenef { get; set; } = String.Empty;
        public String IBSCBS_CST { get; set; } = String.Empty;
        public String IBSCBS_cClassTrib { get; set; } = String.Empty;
        #endregion
    }
}
