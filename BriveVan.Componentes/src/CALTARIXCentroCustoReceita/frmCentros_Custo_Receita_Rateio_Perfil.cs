using System.Linq;
using BriveVan.Componentes.CALTARIXFormularios.Busca;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Componentes.CALTARIXCentroCustoReceita
{
    /// <summary>Picks one saved split profile of cost/revenue centres (rows cctpl_id, cctpl_nome, cctpl_memo of sp_frmCentros_Custo_Receita_Rateio_Perfil_Carregar).</summary>
    public class frmCentros_Custo_Receita_Rateio_Perfil : _frmBuscar_Grid
    {
        /// <summary>The chosen profile with only ID and Nome filled; the caller loads its items.</summary>
        public clsCentro_Custo_Receita_Perfil Perfil =>
            Linhas_Selecionadas.Select(r => new clsCentro_Custo_Receita_Perfil(GlobalUtil.Sessao.Sessao_Atual) { ID = Valor(r, "cctpl_id"), Nome = Valor(r, "cctpl_nome") }).FirstOrDefault();

        public frmCentros_Custo_Receita_Rateio_Perfil() : base(false)
        {
            Text = "Perfis de Rateio";
            Load += (s, e) => CALTARIX_Carregar(null, new Stored_Procedure("sp_frmCentros_Custo_Receita_Rateio_Perfil_Carregar"), "cctpl_nome", "Perfil", "cctpl_memo", "Observações");
        }
    }
}
