using System;
using System.ComponentModel;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Consultas.GR
{
    /// <summary>
    /// Written from its callers (the management views of Consultas/GR/Faturamento/uscGR_Faturamento.cs and GR/Vendas/uscGR_Vendas.cs,
    /// which load each consolidated panel once for the whole company, Processar_Geral, and once a manager, Processar_Gerencia
    /// with a clsVendedor holding only the manager's key): the shared GR list of those panels, the manager sent as the
    /// salesperson (@sell_pkey; NULL for the whole company).
    /// </summary>
    [ToolboxItem(false)]
    public abstract class uscGR_Painel_Consolidado : uscGR_Painel_Lista
    {
        public void Processar_Geral(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final)
        {
            this.Carregar(objConexao, this.Procedimento(objMeta, dData_Inicial, dData_Final, null));
        }

        public void Processar_Gerencia(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor)
        {
            this.Carregar(objConexao, this.Procedimento(objMeta, dData_Inicial, dData_Final, objVendedor));
        }
    }
}
