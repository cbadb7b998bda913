// Written from its caller (uscNF_Propria_Item_IBSCBS_gIBSCBS, which docks it in panelControl_gCBS): the item's
// NF-e group <gCBS>, the CBS; its fields as the layout names them, with the rule of uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo.
namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNF_Propria_Item_IBSCBS_gIBSCBS_gCBS : uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo
    {
        public uscNF_Propria_Item_IBSCBS_gIBSCBS_gCBS()
            : base("Informações da CBS <gCBS>")
        {
            Campo("pCBS", "Alíquota da CBS:", true);
            var gDif = Grupo("gDif", "Diferimento <gDif>");
            Campo("pDif", "Percentual do Diferimento:", true, true, gDif);
            Campo("vDif", "Valor do Diferimento:", false, true, gDif);
            var gDevTrib = Grupo("gDevTrib", "Devolução de tributo <gDevTrib>");
            Campo("vDevTrib", "Valor do tributo devolvido:", false, true, gDevTrib);
            var gRed = Grupo("gRed", "Redução de alíquota <gRed>");
            Campo("pRedAliq", "Percentual da redução de alíquota do cClassTrib:", true, true, gRed);
            Campo("pAliqEfet", "Alíquota efetiva da CBS aplicada à Base de Cálculo:", true, true, gRed);
            Campo("vCBS", "Valor da CBS:", false);
        }
    }
}
