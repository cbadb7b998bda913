using System.ComponentModel;

namespace BriveVan.Consultas.GR.Faturamento
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Faturamento/uscGR_Faturamento.cs, the consolidated view's "Positivação de Clientes" of the whole management and of each manager): the customers' positivation for the whole company or one manager's group.
    /// It lists the first table of its procedure, sp_uscGR_Consolidado_Faturamento_Positivacao_Cliente_Processar (the tree's convention), in the shared GR list
    /// of the consolidated panels (uscGR_Painel_Consolidado), with the goal (@grmet_id), the period (@Data_Inicial, @Data_Final, @Ano) and, for a manager's group, the manager as the salesperson (@sell_pkey; NULL for the whole company).
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Consolidado_Faturamento_Positivacao_Cliente : uscGR_Painel_Consolidado
    {
    }
}
