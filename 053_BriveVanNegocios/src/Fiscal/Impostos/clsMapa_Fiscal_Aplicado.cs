using System;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    /// <summary>
    /// Classe para descrever o retorno de aplicações de mapa fiscal em itens
    /// </summary>
    public class clsMapa_Fiscal_Aplicado
    {
        /// <summary>
        /// Identifica se foi aplicada regra de exceção de fiscal via mapa de validação.
        /// </summary>
        public Boolean Foi_Aplicada_Excecao_Via_Mapa { get; set; } = false;

        /// <summary>
        /// CFOP aplicado da Nota Itens Fiscais (HIFS).
        /// </summary>
        public String CFOP_NoEstado { get; set; } = String.Empty;

        /// <summary>
        /// CFOP aplicado da Nota Itens Fiscais (HIFS).
        /// </summary>
        public String CFOP_ForaEstado { get; set; } = String.Empty;

        /// <summary>
        /// Descrição do CFOP aplicado da Nota Itens Fiscais (HIFS).
        /// </summary>
        public String CFOP_Descricao_NoEstado { get; set; } = String.Empty;

        /// <summary>
        /// Descrição do CFOP aplicado da Nota Itens Fiscais (HIFS).
        /// </summary>
        public String CFOP_Descricao_ForaEstado { get; set; } = String.Empty;

        /// <summary>
        /// CST aplicado (Origem + Tributação).
        /// </summary>
        public String CST_A { get; set; } = String.Empty;

        /// <summary>
        /// CST aplicado (Origem).
        /// </summary>
        public String CST_B { get; set; } = String.Empty;

        /// <summary>
        /// CSOSN aplicado (substitui o CST pelo ICMS).
        /// </summary>
        public String CSOSN { get; set; } = String.Empty;

        /// <summary>
        /// Base de calculo de ICMS aplicado da Nota Itens Fiscais (HIFS).
        /// </summary>
        public Double ICMS_Base { get; set; } = Double.MinValue;

        /// <summary>
        /// Aliquota de ICMS aplicado da Nota Itens Fiscais (HIFS).
        /// </summary>
        public Double ICMS_Aliquota { get; set; } = Double.MinValue;

        /// <summary>
        /// Descrição do processo de aplicação do mapa fiscal.
        /// </summary>
        public String Historico { get; set; } = String.Empty;

        /// <summary>
        /// Identificador do item na NFE (HIFS).
        /// </summary>
        public String Hifs_Pkey { get; set; } = String.Empty;

        /// <summary>
        /// Aliquota de PIS aplicado 
        /// </summary>
        public Double PIS_Aliquota { get; set; } = Double.MinValue;

        /// <summary>
        /// Aliquota de COFINS aplicado 
        /// </summary>
        public Double COFINS_Aliquota { get; set; } = Double.MinValue;

        /// <summary>
        /// CST de PIS aplicado
        /// </summary>
        public String CST_PIS { get; set; } = String.Empty;

        /// <summary>
        /// CST de COFINS aplicado
        /// </summary>
        public String CST_COFINS { get; set; } = String.Empty;

        /// <summary>
        /// Aliquota de IPI aplicado 
        /// </summary>
        public Double IPI_Aliquota { get; set; } = Double.MinValue;

        /// <summary>
        /// CST de IPI aplicado
        /// </summary>
        public String CST_IPI { get; set; } = String.Empty;
    }
}
