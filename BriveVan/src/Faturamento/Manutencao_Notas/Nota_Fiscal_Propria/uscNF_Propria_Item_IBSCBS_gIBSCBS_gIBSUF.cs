// Written from its caller (uscNF_Propria_Item_IBSCBS_gIBSCBS, which docks it in panelControl_gIBSUF): the item's
// NF-e group <gIBSUF>, the IBS of the state (UF); its fields as the layout names them, with the rule of uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo.
namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSUF : uscNF_Propria_Item_IBSCBS_gIBSCBS_Grupo
    {
        public uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSUF()
            : base("Informações do IBS para a UF <gIBSUF>")
        {
            Campo("pIBSUF", "Alíquota do IBS de competência da UF:", true);
            var gDif = Grupo("gDif", "Diferimento <gDif>");
            Campo("pDif", "Percentual do Diferimento:", true, true, gDif);
            Campo("vDif", "Valor do Diferimento:", false, true, gDif);
            var gDevTrib = Grupo("gDevTrib", "Devolução de tributo <gDevTrib>");
            Campo("vDevTrib", "Valor do tributo devolvido:", false, true, gDevTrib);
            var gRed = Grupo("gRed", "Redução de alíquota <gRed>");
            Campo("pRedAliq", "Percentual da redução de alíquota do cClassTrib:", true, true, gRed);
            Campo("pAliqEfet", "Alíquota efetiva do IBS de competência da UF aplicada à Base de Cálculo:", true, true, gRed);
            Campo("vIBSUF", "Valor do IBS de competência da UF:", false);
        }
    }
}
