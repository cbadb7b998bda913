// Written from its caller (uscRepositorio_XML_NF_Terceiros: Importar_XML_V4 fills one per <det> of an NF-e
// file, Importar_Itens and Pegar_Item match it to the registered invoice lines and copy it into
// clsNota_Fiscal_Terceiros_Item_De_Para): the summary of one XML item, its <prod> fields as the layout names them.
namespace BriveVan.Fiscal.Repositorio_XML
{
    public class clsUtil_NFe_Item_Resumido
    {
        public int nItem { get; set; }
        public string cProd { get; set; } = string.Empty;
        public string cEAN { get; set; } = string.Empty;
        public string xProd { get; set; } = string.Empty;
        public string NCM { get; set; } = string.Empty;
        public string CFOP { get; set; } = string.Empty;
        public string uCom { get; set; } = string.Empty;
        public decimal qCom { get; set; }
        public decimal vUnCom { get; set; }
        public string uTrib { get; set; } = string.Empty;
        public decimal qTrib { get; set; }
        public decimal vUnTrib { get; set; }
        public decimal vProd { get; set; }
        public decimal vFrete { get; set; }
        public decimal vSeg { get; set; }
        public decimal vDesc { get; set; }
        public decimal vOutro { get; set; }
    }
}
