using System;
using System.ComponentModel;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Consultas.GR
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Faturamento/uscGR_Faturamento.cs and Consultas/GR/Vendas/uscGR_Vendas.cs, the item "Plano de Ação" of the group "CRM"): the salesperson's CRM action plan of the period, the list beside its built sibling uscGR_Vendas_CRM_Projetos.
    /// It lists the first table of its procedure, sp_uscGR_Vendas_CRM_Plano_Acao_Processar (the tree's convention), in the shared GR list
    /// (uscGR_Painel_Lista), with the period (@Data_Inicial, @Data_Final, @Ano) and the salesperson (@sell_pkey).
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Vendas_CRM_Plano_Acao : uscGR_Painel_Lista
    {
        public void Processar(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor)
        {
            this.Carregar(objConexao, this.Procedimento(null, dData_Inicial, dData_Final, objVendedor));
        }
    }
}
