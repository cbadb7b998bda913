/*
 * Holds one product's price formation: its cost, markup, tax rates and resulting net and sale
 * prices. It does no arithmetic; the internal setters are filled by code in the same assembly,
 * while Custo and Markup stay open to any caller.
 */
namespace BriveVan.Negocios.Vendas
{
    public class Venda_RalneRel_Formacao_Preco
    {
        /// <summary>
        /// Each new instance starts PIS_COFINS with this rate; code in the same assembly may
        /// overwrite it.
        /// </summary>
        internal const decimal cntPIS_COFINS = 9.25M;

        public string Produto_ID
        {
            get;
            internal set;
        } = string.Empty;

        public bool Servico
        {
            get;
            internal set;
        }

        public decimal Custo
        {
            get;
            set;
        }

        public decimal Markup
        {
            get;
            set;
        }

        public decimal IPI_Aliquota
        {
            get;
            internal set;
        }

        public decimal ICMS_Aliquota
        {
            get;
            internal set;
        }

        public decimal ICMS_Base_Percentual
        {
            get;
            internal set;
        }

        public decimal ICMS_Sobre_IPI
        {
            get;
            internal set;
        }

        public decimal ICMS_Efetivo
        {
            get;
            internal set;
        }

        public decimal ISS_Aliquota
        {
            get;
            internal set;
        }

        public decimal PIS_COFINS
        {
            get;
            internal set;
        } = cntPIS_COFINS;

        public decimal Preco_Liquido
        {
            get;
            internal set;
        }

        public decimal Preco_Venda
        {
            get;
            internal set;
        }
    }
}
