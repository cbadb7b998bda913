// Written from its callers (clsIndustrializacao, frmIndustrializacao): one item sent to the supplier for
// industrialisation, as the process loads, validates and saves it and the items grid shows it. Only the
// total net weight is stored, so the unit weight is kept and the totals are derived from the quantity.
namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    public class clsIndustrializacao_Item_Enviado
    {
        public string Produto_ID { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Unidade { get; set; }
        public bool Somente_Inteiro { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Custo_Unitario { get; set; }
        public decimal Peso_Liquido_Unitario { get; set; }
        public string Medida { get; set; }
        public string Fisico { get; set; }

        public decimal Custo_Total => Quantidade * Custo_Unitario;
        public decimal Peso_Liquido_Total => Quantidade * Peso_Liquido_Unitario;
    }
}
