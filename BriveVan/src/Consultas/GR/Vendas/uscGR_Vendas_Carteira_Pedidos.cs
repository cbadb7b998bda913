using System;
using System.ComponentModel;
using System.Data;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Consultas.GR.Vendas
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Vendas/uscGR_Vendas.cs, the item "Vendas": for one salesperson, for the whole
    /// management with no salesperson, and for each manager's group, the only call that passes true): the order book of the
    /// period. It lists the first table of sp_uscGR_Vendas_Carteira_Pedidos_Processar (the tree's convention) in the shared GR
    /// list, with the goal, the period, the salesperson (NULL for the whole management) and @Gerencia, which asks for the orders
    /// of the manager's group rather than of the salesperson alone.
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Vendas_Carteira_Pedidos : uscGR_Painel_Lista
    {
        public void Processar(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsGR_Meta objMeta, bool bGerencia)
        {
            Stored_Procedure objSP = this.Procedimento(objMeta, dData_Inicial, dData_Final, objVendedor);
            objSP.Adicionar_Parametro("@Gerencia", SqlDbType.Bit, bGerencia, false);
            this.Carregar(objConexao, objSP);
        }
    }
}
