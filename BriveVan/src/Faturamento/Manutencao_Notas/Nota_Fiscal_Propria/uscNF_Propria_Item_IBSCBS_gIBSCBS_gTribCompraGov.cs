// Written from its caller (uscNF_Propria_Item_IBSCBS_gIBSCBS, which docks it in panelControl_gTribCompraGov): the item's
// NF-e group <gTribCompraGov>, the taxation of a purchase by a government body; its fields as the layout names them, with the rule of uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo.
namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNF_Propria_Item_IBSCBS_gIBSCBS_gTribCompraGov : uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo
    {
        public uscNF_Propria_Item_IBSCBS_gIBSCBS_gTribCompraGov()
            : base("Tributação nas compras governamentais <gTribCompraGov>")
        {
            Campo("pAliqIBSUF", "Alíquota do IBS de competência da UF:", true);
            Campo("vTribIBSUF", "Valor do tributo do IBS da UF:", false);
            Campo("pAliqIBSMun", "Alíquota do IBS de competência do Município:", true);
            Campo("vTribIBSMun", "Valor do tributo do IBS do Município:", false);
            Campo("pAliqCBS", "Alíquota da CBS:", true);
            Campo("vTribCBS", "Valor do tributo da CBS:", false);
        }
    }
}
