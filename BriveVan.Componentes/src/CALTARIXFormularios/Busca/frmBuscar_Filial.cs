using System.Collections.Generic;
using System.Linq;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    /// <summary>Picks one or several of the branches the logged user may use (GlobalUtil.Logon.Filiais).</summary>
    public class frmBuscar_Filial : _frmBuscar_Grid
    {
        /// <summary>The IDs of the chosen branches, in the grid's order.</summary>
        public List<string> CALTARIX_Filiais_Selecionadas => Linhas_Selecionadas.Cast<clsFilial>().Select(f => f.ID).ToList();

        public frmBuscar_Filial(bool bPermitir_Multi_Selecao) : base(bPermitir_Multi_Selecao)
        {
            Text = "Filiais";
            CALTARIX_Carregar(GlobalUtil.Logon.Filiais ?? new List<clsFilial>(), "Codigo_Fantasia_CNPJ", "Filial");
        }
    }
}
