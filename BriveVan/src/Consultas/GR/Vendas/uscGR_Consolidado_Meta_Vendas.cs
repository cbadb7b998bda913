using System.ComponentModel;

namespace BriveVan.Consultas.GR.Vendas
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Vendas/uscGR_Vendas.cs, the management view's "Meta de Vendas" of the whole management and of each manager): the sales goal against what was sold, for the whole company or one manager's group.
    /// It lists the first table of its procedure, sp_uscGR_Consolidado_Meta_Vendas_Processar (the tree's convention), in the shared GR list
    /// of the consolidated panels (uscGR_Painel_Consolidado), with the goal (@grmet_id), the period (@Data_Inicial, @Data_Final, @Ano) and, for a manager's group, the manager as the salesperson (@sell_pkey; NULL for the whole company).
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Consolidado_Meta_Vendas : uscGR_Painel_Consolidado
    {
    }
}
