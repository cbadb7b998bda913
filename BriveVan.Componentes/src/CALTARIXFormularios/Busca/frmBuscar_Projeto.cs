/*
 * Lets the user pick projects from the rows a stored procedure returns, and keeps only proj_pkey
 * and proj_nome of each selected row in a clsProjeto. The procedure runs on Load, with null passed
 * where the supplier and carrier searches pass SQL text.
 */
using System.Collections.Generic;
using System.Linq;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    /// <summary>Picks one or several projects (the project filter's list); with Permitir_Limpar_Selecao an empty choice may be confirmed.</summary>
    public class frmBuscar_Projeto : _frmBuscar_Grid
    {
        public List<clsProjeto> CALTARIX_Projetos_Selecionados =>
            Linhas_Selecionadas.Select(r => new clsProjeto(GlobalUtil.Sessao.Sessao_Atual) { ID = Valor(r, "proj_pkey"), Nome = Valor(r, "proj_nome") }).ToList();

        public frmBuscar_Projeto(bool bMulti_Selecao, bool Permitir_Limpar_Selecao) : base(bMulti_Selecao)
        {
            Text = "Projetos";
            // This is assigned in the constructor, before Load, so it is already in force when the
            // list is first filled.
            Permitir_Selecao_Vazia = Permitir_Limpar_Selecao;
            Load += (s, e) => CALTARIX_Carregar(null, new Stored_Procedure("sp_CALTARIXFiltro_Projeto_searchLookUpEdit_Carregar"),
                                                "proj_pkey", "ID", "Inicio", "Início", "proj_nome", "Nome", "Cliente", "Cliente");
        }
    }
}
