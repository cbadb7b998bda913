using System;
using System.ComponentModel;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Consultas.GR.Vendas
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Vendas/uscGR_Vendas.cs, the item "Carteira de Cotações", which passes an empty
    /// text last): the salesperson's quotes of the period. It lists the first table of
    /// sp_uscGR_Vendas_Carteira_Orcamento_Processar (the tree's convention) in the shared GR list, with the goal, the period and
    /// the salesperson; the text is the grid's filter (empty: every quote).
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Vendas_Carteira_Orcamento : uscGR_Painel_Lista
    {
        public void Processar(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsGR_Meta objMeta, string sFiltro)
        {
            this.Carregar(objConexao, this.Procedimento(objMeta, dData_Inicial, dData_Final, objVendedor));
            this.gridView_Consulta.ActiveFilterString = sFiltro;
        }
    }
}
