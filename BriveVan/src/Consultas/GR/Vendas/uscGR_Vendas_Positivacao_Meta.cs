using System;
using System.ComponentModel;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Consultas.GR.Vendas
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Vendas/uscGR_Vendas.cs, the item "Positivação de Vendas"): the sales goal's positivation: how far the customers with a goal bought.
    /// It lists the first table of its procedure, sp_uscGR_Vendas_Positivacao_Meta_Processar (the tree's convention), in the shared GR list
    /// (uscGR_Painel_Lista), with the goal (@grmet_id), the period (@Data_Inicial, @Data_Final, @Ano) and the salesperson (@sell_pkey).
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Vendas_Positivacao_Meta : uscGR_Painel_Lista
    {
        public void Processar(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor)
        {
            this.Carregar(objConexao, this.Procedimento(objMeta, dData_Inicial, dData_Final, objVendedor));
        }
    }
}
