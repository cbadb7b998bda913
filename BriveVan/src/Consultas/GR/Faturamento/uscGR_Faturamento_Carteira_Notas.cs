using System;
using System.ComponentModel;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Consultas.GR.Faturamento
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Faturamento/uscGR_Faturamento.cs, the "Faturamento" item of the group "Geral"): the salesperson's invoices of the period.
    /// It lists the first table of its procedure, sp_uscGR_Faturamento_Carteira_Notas_Processar (the tree's convention), in the shared GR list
    /// (uscGR_Painel_Lista), with the period (@Data_Inicial, @Data_Final, @Ano) and the salesperson (@sell_pkey).
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Faturamento_Carteira_Notas : uscGR_Painel_Lista
    {
        public void Processar(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor)
        {
            this.Carregar(objConexao, this.Procedimento(null, dData_Inicial, dData_Final, objVendedor));
        }
    }
}
