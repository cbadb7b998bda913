// Written from its callers (clsIndustrializacao, frmIndustrializacao): one service of the industrialisation
// process. With a scale weight the cost is calculated as weight x price per kg and cannot be typed
// (Custo_Calculado); with weight zero the typed unit cost stands.
namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    public class clsIndustrializacao_Servico
    {
        private decimal myCusto_Unitario;

        public string Produto_ID { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Unidade { get; set; }
        public decimal Quantidade { get; set; }
        public string Tratamento { get; set; }
        public decimal Peso { get; set; }
        public decimal Preco_Kg { get; set; }

        public bool Custo_Calculado => Peso > 0;

        public decimal Custo_Unitario
        {
            get { return Custo_Calculado ? Peso * Preco_Kg : myCusto_Unitario; }
            set { myCusto_Unitario = value; }
        }

        public decimal Custo_Total => Quantidade * Custo_Unitario;
    }
}
