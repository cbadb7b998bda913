namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// One price list row of the product register's cost and price section (uscCad_Produto_Custo_Preco): the list
    /// "#n" (n = 1..10, the product's Preco_nn / Mark_Up_Lista_nn), its name, whether its price follows the
    /// mark-up over the cost (Sinc), the mark-up and the price. frmCad_Produto saves the prices that changed.
    /// </summary>
    public class clsLista_Preco
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public bool Sinc { get; set; }
        public decimal Mark_Up { get; set; }
        public decimal Preco { get; set; }
    }
}
