using System;
using System.ComponentModel;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Consultas.GR
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Faturamento/uscGR_Faturamento.cs and GR/Vendas/uscGR_Vendas.cs, the item
    /// "Manutenção" of "Visitas e Reuniões", and the management views' "Visitas e Reuniões" for the whole management, with no
    /// salesperson, and for each manager): the visits and meetings of the period. It lists the first table of
    /// sp_uscGR_Visitas_Manutencao_Processar (the tree's convention) in the shared GR list, with the period and the salesperson
    /// (NULL for the whole management). The DefaultBoolean is the grid's grouping panel (shown in the salesperson's and the whole
    /// management's lists, hidden in the invoicing explorer and in a manager's group) and the text the grid's filter.
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Visitas_Manutencao : uscGR_Painel_Lista
    {
        public void Processar(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, DevExpress.Utils.DefaultBoolean eExibir_Painel_Agrupamento, string sFiltro)
        {
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = eExibir_Painel_Agrupamento,
                Exibir_Painel_Busca = true
            });
            this.Carregar(objConexao, this.Procedimento(null, dData_Inicial, dData_Final, objVendedor));
            this.gridView_Consulta.ActiveFilterString = sFiltro;
        }
    }
}
