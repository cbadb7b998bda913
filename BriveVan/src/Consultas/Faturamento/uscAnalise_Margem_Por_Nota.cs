// Written from their caller: frmFaturamento_Analise_Margem lists "Por Nota Fiscal" and "Por Item de Nota" beside "Por Cliente" and
// "Por Fabricante" and, for each, calls Criar_RibbonPage and Carregar; no part holds these two. They are the customer view's panel
// (the same own-invoice columns: code, customer, state, totals, taxes, and each cost basis with its margins) over their own
// procedure (sp_[panel]_Atualizar_Grid, the name of the customer view's), by note and by note item.
namespace BriveVan.Consultas.Faturamento
{
    public class uscAnalise_Margem_Por_Nota : uscAnalise_Margem_Por_Cliente
    {
    }

    public class uscAnalise_Margem_Por_Nota_Item : uscAnalise_Margem_Por_Cliente
    {
    }
}
