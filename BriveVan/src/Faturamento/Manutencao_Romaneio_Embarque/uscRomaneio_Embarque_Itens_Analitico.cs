// Written from its caller: frmRomaneio_Embarque docks it in its "Itens Analítico" tab and, each time the manifest
// changes, calls Carregar with its open connection and the manifest's ID. Where the consolidated tab sums the items by
// product, this panel lists each item line with the invoice it came from (none for a loose item), through the procedure
// its own name gives (sp_uscRomaneio_Embarque_Itens_Analitico_Carregar, @roemb_id), in the consolidated tab's columns;
// the grid is the invoice summary's beside it (uscRomaneio_Embarque_Resumo_Notas).
namespace BriveVan.Faturamento.Manutencao_Romaneio_Embarque
{
    public class uscRomaneio_Embarque_Itens_Analitico : uscRomaneio_Embarque_Resumo_Notas
    {
        public uscRomaneio_Embarque_Itens_Analitico() : base("sp_uscRomaneio_Embarque_Itens_Analitico_Carregar", new[]
        {
            new[] { "Nota", "GridCol_Nota", null, "" }, new[] { "Código", "prod_bar__code", null, "" },
            new[] { "Descrição", "prod_desc", null, "" }, new[] { "UN", "prod_unit", null, "" },
            new[] { "Quantidade", "roemi_quantidade", "{0:N2}", "" },
            new[] { "Peso Líquido Total (KG)", "Peso_Liquido", "{0:N3}", "Soma" }, new[] { "Peso Bruto Total (KG)", "Peso_Bruto", "{0:N3}", "Soma" },
        }) { }
    }
}
