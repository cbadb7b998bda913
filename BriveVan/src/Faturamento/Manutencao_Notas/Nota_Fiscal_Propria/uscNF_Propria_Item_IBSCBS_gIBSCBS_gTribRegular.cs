// Written from its caller (uscNF_Propria_Item_IBSCBS_gIBSCBS, which docks it in panelControl_gTribRegular): the item's
// NF-e group <gTribRegular>, the regular taxation that would apply (informative); its fields as the layout names them, with the rule of uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo.
namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNF_Propria_Item_IBSCBS_gIBSCBS_gTribRegular : uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo
    {
        public uscNF_Propria_Item_IBSCBS_gIBSCBS_gTribRegular()
            : base("Informações da tributação regular <gTribRegular>")
        {
            Campo("CSTReg", "CST da tributação regular:", false, true, null, false);
            Campo("cClassTribReg", "cClassTrib da tributação regular:", false, true, null, false);
            Campo("pAliqEfetRegIBSUF", "Alíquota efetiva de tributação regular do IBS da UF:", true);
            Campo("vTribRegIBSUF", "Valor da tributação regular do IBS da UF:", false);
            Campo("pAliqEfetRegIBSMun", "Alíquota efetiva de tributação regular do IBS do Município:", true);
            Campo("vTribRegIBSMun", "Valor da tributação regular do IBS do Município:", false);
            Campo("pAliqEfetRegCBS", "Alíquota efetiva de tributação regular da CBS:", true);
            Campo("vTribRegCBS", "Valor da tributação regular da CBS:", false);
        }
    }
}
