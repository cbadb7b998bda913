namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas
{
    /// <summary>
    /// Uma linha do layout de destino (pré-importação de produtos) já montada com
    /// os dados originais. Nenhum valor é transformado ou consultado aqui: os campos
    /// numéricos e os percentuais seguem como vieram na tabela de origem.
    /// </summary>
    public class clsLinha_Destino
    {
        /// <summary>
        /// Property order follows the column order written by clsPlanilha_Destino.Acrescentar,
        /// columns 0 to 21.
        /// </summary>
        public string Codigo_Fornecedor { get; set; }

        public string Fornecedor { get; set; }

        public string Tipo_Produto { get; set; }

        /// <summary>
        /// Nome do produto, para o representante localizar na tela.
        /// </summary>
        public string Nome_Produto { get; set; }

        public string Descricao_Acabamento { get; set; }

        public string Detalhamento_Acabamento { get; set; }

        public string Revestimento { get; set; }

        public string Detalhamento_Revestimento { get; set; }

        /// <summary>
        /// Dimensions and cost are nullable. Null leaves the destination cell empty rather than
        /// writing zero.
        /// </summary>
        public double? Largura { get; set; }

        public double? Profundidade { get; set; }

        public double? Altura { get; set; }

        public string Design { get; set; }

        public string Info_Adicionais { get; set; }

        public string Referencia_Fornecedor { get; set; }

        public string Linha_Produto { get; set; }

        public double? Custo { get; set; }

        public string Unidade { get; set; }

        public string Prazo { get; set; }

        /// <summary>
        /// Markup, discount and IPI are kept as text, so they reach the sheet exactly as read, with
        /// no numeric conversion.
        /// </summary>
        public string Mkt_Up { get; set; }

        public string Desconto { get; set; }

        public string IPI { get; set; }

        public string Foto { get; set; }
    }
}
