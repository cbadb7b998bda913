/*
 * Lets the user pick movement types from a list of grid items the caller already holds. Each
 * selected item is converted back into a clsTipo_Movimento carrying its key, code and name.
 */
using System.Collections.Generic;
using System.Linq;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    /// <summary>Picks one or several movement types among the ones already loaded (Manutencao_Tipos_Movimento.Itens).</summary>
    public class frmBuscar_Tipo_Movimento : _frmBuscar_Grid
    {
        /// <summary>
        /// Cast assumes every selected row is a Manutencao_Tipos_Movimento_GridCol, the item type
        /// the constructor loads; any other item throws InvalidCastException.
        /// </summary>
        public List<clsTipo_Movimento> Tipo_Movimento_Selecionados =>
            Linhas_Selecionadas.Cast<Manutencao_Tipos_Movimento_GridCol>()
                               .Select(i => new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual) { Pkey = i.GridCol_Pkey, Codigo = i.GridCol_Codigo, Nome = i.GridCol_Nome })
                               .ToList();

        public frmBuscar_Tipo_Movimento(List<Manutencao_Tipos_Movimento_GridCol> objItens, bool bMulti_Selecao) : base(bMulti_Selecao)
        {
            Text = "Tipos de Movimento";
            CALTARIX_Carregar(objItens, "GridCol_Codigo", "Código", "GridCol_Nome", "Nome", "GridCol_Tipo", "Tipo", "GridCol_CFOP", "CFOP");
        }
    }
}
