namespace BriveVan.Compras.Cotacao_Online
{
    /// <summary>
    /// Written from its callers (frmCotacao_Online.cs): one item of an online quotation as the items' grid shows it
    /// (columns Tipo, Vinculado, Codigo, Descricao, UN, Quantidade, Prazo, ID, Prod_Pkey, Tipo_ID, Observacoes,
    /// Requisicao_Vinculada_ID), filled from clsCotacao_Online_Item, from a purchase requisition or from the item dialog,
    /// and saved back as a clsCotacao_Online_Item. An empty ID is a new item; Alterado marks a stored one edited.
    /// Requisicao_Vinculada_ID keeps clsRequisicao_Compra's "no requisition" value, int.MinValue, until one is linked.
    /// </summary>
    public class clsItem
    {
        public string ID { get; set; } = string.Empty;
        public bool Alterado { get; set; }
        public string Prod_Pkey { get; set; } = string.Empty;
        public bool Vinculado { get; set; }
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string UN { get; set; } = string.Empty;
        public decimal Quantidade { get; set; }
        public int Prazo { get; set; }
        public string Tipo { get; set; } = string.Empty;
        public string Tipo_ID { get; set; } = "-1";
        public string Observacoes { get; set; } = string.Empty;
        public int Requisicao_Vinculada_ID { get; set; } = int.MinValue;
    }
}
