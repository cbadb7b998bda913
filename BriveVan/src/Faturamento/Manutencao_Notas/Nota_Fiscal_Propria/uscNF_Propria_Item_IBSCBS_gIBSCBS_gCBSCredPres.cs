// Written from its caller (uscNF_Propria_Item_IBSCBS_gIBSCBS, which docks it in panelControl_gCBSCredPres): the item's
// NF-e group <gCBSCredPres>, the presumed credit of the CBS; its fields as the layout names them, with the rule of uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo.
namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNF_Propria_Item_IBSCBS_gIBSCBS_gCBSCredPres : uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo
    {
        public uscNF_Propria_Item_IBSCBS_gIBSCBS_gCBSCredPres()
            : base("Crédito presumido da CBS <gCBSCredPres>")
        {
            Campo("cCredPres", "Código de classificação do crédito presumido:", false, true, null, false);
            Campo("pCredPres", "Percentual do crédito presumido da CBS:", true);
            Campo("vCredPres", "Valor do crédito presumido da CBS:", false, false);
            Campo("vCredPresCondSus", "Valor do crédito presumido da CBS em condição suspensiva:", false, false);
        }
    }
}
