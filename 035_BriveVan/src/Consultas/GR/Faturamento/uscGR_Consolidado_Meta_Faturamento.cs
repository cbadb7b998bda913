using System;
using System.ComponentModel;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Consultas.GR.Faturamento
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Faturamento/uscGR_Faturamento.cs, the consolidated view's "Meta de Vendas" of the whole management and of each manager): the invoicing goal against what was invoiced, for the whole company or one manager's group.
    /// It lists the first table of its procedure, sp_uscGR_Consolidado_Meta_Faturamento_Processar (the tree's convention), in the shared GR list
    /// (uscGR_Painel_Lista), with the goal (@grmet_id), the period (@Data_Inicial, @Data_Final, @Ano) and, for a manager's group, the manager as the salesperson (@sell_pkey; NULL for the whole company).
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Consolidado_Meta_Faturamento : uscGR_Painel_Lista
    {
        /// <summary>The whole company: no salesperson is sent.</summary>
        public void Processar_Geral(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final)
        {
            this.Carregar(objConexao, this.Procedimento(objMeta, dData_Inicial, dData_Final, null));
        }

        /// <summary>One manager's group: the manager's key (the only field its caller fills) is sent as the salesperson.</summary>
        public void Processar_Gerencia(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor)
        {
            this.Carregar(objConexao, this.Procedimento(objMeta, dData_Inicial, dData_Final, objVendedor));
        }
    }
}
