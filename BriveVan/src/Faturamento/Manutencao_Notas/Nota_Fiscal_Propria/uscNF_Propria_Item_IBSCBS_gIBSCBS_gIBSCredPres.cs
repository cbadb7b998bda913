// Written from its caller (uscNF_Propria_Item_IBSCBS_gIBSCBS, which docks it in panelControl_gIBSCredPres): the item's
// NF-e group <gIBSCredPres>, the presumed credit of the IBS; its fields as the layout names them, with the rule of uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo.
namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSCredPres : uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo
    {
        public uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSCredPres()
            : base("Crédito presumido do IBS <gIBSCredPres>")
        {
            Campo("cCredPres", "Código de classificação do crédito presumido:", false, true, null, false);
            Campo("pCredPres", "Percentual do crédito presumido do IBS:", true);
            Campo("vCredPres", "Valor do crédito presumido do IBS:", false, false);
            Campo("vCredPresCondSus", "Valor do crédito presumido do IBS em condição suspensiva:", false, false);
        }
    }
}
